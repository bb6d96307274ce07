/*
 * Represents one retrieved mail message: headers such as sender, recipients, date, subject and
 * content type, plus lists of body parts and attachments, on top of the raw text, MIME items and
 * size inherited from MailInfo. IMAP4Client.GetMessage fills Id, Size and MailFolder after
 * parsing, and DeleteMessage relies on Id and MailFolder to flag the message on the server.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region MailMessage
    /// <summary>
    /// Mail Message
    /// </summary>
    public class MailMessage : MailInfo
    {
        /// <summary>
        /// Message sequence number within MailFolder, as used by FETCH and STORE; 0 until set.
        /// </summary>
        private int                     id;
        private MailAddress from;
        private List<MailAddress>       to;
        private DateTime                date;
        private System.Net.Mime.ContentType contentType;
        private string                  subject;
        private List<MailBody>			bodyCollection;
        private List<MailAttachment>			attachmentCollection;
        private MailFolder              mailFolder;
        #region Properties
        public int Id { get { return this.id; } set { this.id = value; } }
        public MailAddress From { get { return this.from; } set { this.from = value; } }
        public List<MailAddress> To { get { return this.to; } set { this.to = value; } }
        public DateTime Date { get { return this.date; } set { this.date = value; } }
        public ContentType ContentType { get { return this.contentType; } set { this.contentType = value; } }
        public string Subject { get { return this.subject; } set { this.subject = value; } }
        public List<MailBody> BodyCollection { get { return this.bodyCollection; } set { this.bodyCollection = value; } }
        public List<MailAttachment> AttachmentCollection { get { return this.attachmentCollection; } set { this.attachmentCollection = value; } }
        public MailFolder MailFolder { get { return this.mailFolder; } set { this.mailFolder = value; } }
        #endregion Properties
        /// <summary>
        /// Collections start empty and non-null, and Date holds the construction time until parsing
        /// sets it. From and MailFolder stay null until they are assigned.
        /// </summary>
        public MailMessage() : base()
        {
            this.from                   = null;
            this.to                     = new List<MailAddress>();
            this.date                   = System.DateTime.Now;
            this.contentType            = new ContentType("text/plain");
            this.subject                = string.Empty;
            this.attachmentCollection   = new List<MailAttachment>();
            this.bodyCollection         = new List<MailBody>();
            this.mailFolder             = null;
        }
    }
    #endregion MailMessage
}
