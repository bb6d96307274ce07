/*
 * Declares the element kinds a command can touch, the rename, delete and contains events on them,
 * and ten comparison operators for rules.
 */
namespace Mitanor.MelnoRen.Interfaces
{
	public enum PaseoElement
	{
		Variable,
		Table,
		Column,
		Property
	}

	public enum PaseoEvent
	{
		Rename,
		Delete,
		Contains
	}

    public enum RuleOperator
    {
        EqualTo,
        NotEqualTo,
        LowerThan,
        LowerOrEqualTo,
        GreaterThan,
        GreaterOrEqualTo,
        Contains,
        NotContains,
        In,
        NotIn
    }
}
