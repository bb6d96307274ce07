/*
 * Lists supported languages, French valued 0 and English 10000.
 */
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.RegistryOps;

namespace Mitanor.MelnoRen.Ressources
{
    #region Enums
    public enum PaseoLanguage
    {
        French = 0,
        English = 10000
    }
    #endregion
}
