/*
 * Exception types for mail errors. MailException is thrown when waiting for a reply times out, and
 * IMAP4Exception, derived from it, carries the server's full reply when an IMAP command is not
 * answered with OK.
 */
using System;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region MailException
    /// <summary>
    /// Mail Exception
    /// </summary>
    public class MailException : Exception
    {
        public MailException() { }
        public MailException(string message) : base(message) { }
    }
    #endregion MailException
    #region IMAP4Exception
    /// <summary>
    /// IMAP4 Exception
    /// </summary>
    public class IMAP4Exception : MailException
    {
        public IMAP4Exception() { }
        public IMAP4Exception(string message) : base(message) { }
    }
    #endregion IMAP4Exception
}
