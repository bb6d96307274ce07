/*
 * Names the kinds of item that can be copied and two key levels.
 */
namespace Mitanor.MelnoRen.RegistryOps
{
	public enum PaseoCopyType
	{
		Scenario,
		Process,
		Variable
	}

	public enum PaseoKeys 
	{
		Configuration,
		Root
	}
}
