/*
 * Declares a success-or-error status for mail responses and the content transfer encodings a
 * message part may use, including Unknown.
 */
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region Enums
    public enum MailResponseStatus
    {
        Success,
        Error
    }

    //enum represents possible Contend-Transfer-Encodings
    public enum ContentTransferEncoding
    {
        QuotedPrintable,
        Base64,
        SevenBit,
        EightBit,
        Binary,
        UUEncode,
        Unknown
    }
    #endregion
}
