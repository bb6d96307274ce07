namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// What a mail reception step (forms 038, 006, 036) keeps of each message it processes:
    /// File its parts as files (bodies and attachments, as MailGetBody and MailGetAttachment say),
    /// Mail the whole message as a mail file plus those parts, Both and All the mail file and every
    /// part, Database nothing on disk (the message is only described in the output rows).
    /// </summary>
    public enum MailSaveMethod
    {
        File,
        Mail,
        Both,
        Database,
        All
    }

    /// <summary>
    /// Format of the body of a message sent by the SMTP step (form 052): Html sends an HTML body,
    /// PlainText and Default a text body.
    /// </summary>
    public enum PaseoMailFormatType
    {
        Default,
        Html,
        PlainText
    }
}
