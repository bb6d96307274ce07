using Mitanor.MelnoRen.PaseoComponents;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the file encryption and decryption tasks (form 013). No concrete cryptography
    /// wrapper ships; the form stores its SaveOption with this enum.
    /// </summary>
    public abstract class CryptographyBaseTask : Task
    {
        /// <summary>
        /// Overwrite replaces the source file; SaveAs writes to TargetFile.
        /// </summary>
        public enum CryptFileSaveOption
        {
            Overwrite,
            SaveAs
        }
    }
}
