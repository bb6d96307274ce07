/*
 * Lists three ways a string can be displayed: default, Unicode or numeric.
 */
using System.Security.Cryptography;

using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.Cryptography
{
    #region Enums
    public enum CryptographyDisplayMode
    {
        DefaultString,
        UnicodeString,
        NumericString
    }
    #endregion
}
