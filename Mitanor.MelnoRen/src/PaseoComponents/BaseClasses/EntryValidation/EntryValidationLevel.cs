/*
 * Ranks validation outcomes from None through Information and Warning to Error.
 */
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.EntryValidation
{
    public enum EntryValidationLevel
    {
        None,
        Information,
        Warning,
        Error
    }
}
