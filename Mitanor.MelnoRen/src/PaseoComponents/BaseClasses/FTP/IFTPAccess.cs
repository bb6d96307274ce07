/*
 * Declares FTP item kinds and listing options as bit values; All is 56, the Directory, File and
 * Link bits combined.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP
{
    #region Enums
    public enum FTPItemType
    {
        Directory = 1,
        File = 2,
        Link = 4,
        Unknown = 8
    }

    public enum FTPOptions
    {
        IncludeSubDirectory = 1,
        TopDirectoryOnly = 2,
        CaseSensitive = 4,
        Directory = 8,
        File = 16,
        Link = 32,
        All = 56
    }
    #endregion
}
