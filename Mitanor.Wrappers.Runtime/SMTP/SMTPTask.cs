/*
 * ReadProperties copies every step property into fields once. Run builds a MailMessage from these
 * fields, adds one attachment per table row, chooses credentials and sends through SmtpClient. The
 * using blocks dispose the client and the message, and disposing the message also disposes its
 * attachments. Choice and boolean properties are read through StoredChoice and StoredBoolean; text
 * properties go through ResolveProperty. No exception is caught here, so a bad address or a
 * missing attachment propagates out of Run before anything is sent.
 */
using System;
using System.IO;
using File = System.IO.File;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Sends one message as the SMTP step (form 052) describes it: sender (From, display name
    /// Name), recipients To, Bc (copy) and Bci (blind copy), each a list separated by ';' or ',',
    /// Subject, Body in the Format chosen, Priority, read and return receipts to the sender, and the
    /// files of the attachments table (FileAttachment, IncludeToMessage for an inline part,
    /// AttachmentEncoding). It goes to SmtpServerHost:SmtpServerPort within SmtpTimeout ms, with the
    /// SmtpLogin account when SmtpSecured is set (through SPA when SmtpUseSPA is set), over SSL when
    /// SmtpUseSSL is "SSL".
    /// </summary>
    public class SMTPTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "3f420349-820e-4e3e-8d15-54987e503023";

        /// <summary>
        /// These are the column names of the attachments table that CreateAttachment reads.
        /// </summary>
        private const string COLUMN_NAME_FILE_ATTACHMENT = "FileAttachment";
        private const string COLUMN_NAME_INCLUDE_TO_MESSAGE = "IncludeToMessage";
        private const string COLUMN_NAME_ATTACHMENT_ENCODING = "AttachmentEncoding";

        private string senderName;
        private string from;
        private string to;
        private string carbonCopy;
        private string blindCarbonCopy;
        private string subject;
        private string body;
        private MailPriority priority;
        private PaseoMailFormatType format;
        private bool readReceiptTo;
        private bool returnReceiptTo;
        private string host;
        private int port;
        private int timeout;
        private bool secured;
        private string login;
        private string password;
        private bool useSSL;
        private bool useSPA;
        private Table attachments;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            senderName = ResolveProperty("Name", true).Trim();
            from = ResolveProperty("From", true).Trim();
            to = ResolveProperty("To", true);
            carbonCopy = ResolveProperty("Bc", true);
            blindCarbonCopy = ResolveProperty("Bci", true);
            subject = ResolveProperty("Subject", true);
            body = ResolveProperty("Body", true);

            string value = StoredChoice("Priority");
            // An empty value gives Normal. Otherwise the name is parsed ignoring case, and an
            // unknown name throws.
            priority = value.Length == 0 ? MailPriority.Normal : (MailPriority)Enum.Parse(typeof(MailPriority), value, true);
            value = StoredChoice("Format");
            format = value.Length == 0 ? PaseoMailFormatType.PlainText : (PaseoMailFormatType)Enum.Parse(typeof(PaseoMailFormatType), value, true);
            readReceiptTo = StoredBoolean("ReadReceiptTo");
            returnReceiptTo = StoredBoolean("ReturnReceiptTo");

            host = ResolveProperty("SmtpServerHost", true).Trim();
            // The port is required: an empty or non-numeric value throws.
            port = Convert.ToInt32(ResolveProperty("SmtpServerPort", true).Trim());
            value = ResolveProperty("SmtpTimeout", true).Trim();
            // An empty timeout gives 0, which keeps SmtpClient's own timeout because Run sets one
            // only when it is above 0.
            timeout = value.Length == 0 ? 0 : Convert.ToInt32(value);
            secured = StoredBoolean("SmtpSecured");
            // Login and password are read only for a secured server; otherwise they stay null.
            if (secured)
            {
                login = ResolveProperty("SmtpLogin", false);
                password = ResolveProperty("SmtpPassword", false);
            }
            // Any value other than "SSL", including an empty one, leaves SSL off.
            useSSL = string.Equals(StoredChoice("SmtpUseSSL"), "SSL", StringComparison.OrdinalIgnoreCase);
            useSPA = StoredBoolean("SmtpUseSPA");
            attachments = GetCommandTable("SmtpAttachmentFileTableId");
        }

        protected override bool Run()
        {
            using (MailMessage message = new MailMessage())
            {
                // The display name is used only when it is not empty.
                message.From = senderName.Length > 0 ? new MailAddress(from, senderName) : new MailAddress(from);
                AddAddresses(message.To, to);
                AddAddresses(message.CC, carbonCopy);
                AddAddresses(message.Bcc, blindCarbonCopy);
                message.Subject = subject;
                // UTF8Encoding(false) encodes without a byte order mark.
                message.SubjectEncoding = new System.Text.UTF8Encoding(false);
                message.Body = body;
                message.BodyEncoding = new System.Text.UTF8Encoding(false);
                message.IsBodyHtml = format == PaseoMailFormatType.Html;
                message.Priority = priority;
                if (readReceiptTo)
                    message.Headers["Disposition-Notification-To"] = message.From.Address;
                if (returnReceiptTo)
                    message.Headers["Return-Receipt-To"] = message.From.Address;

                // When there is no attachments table, the message goes out with no attachments.
                if (attachments != null)
                {
                    foreach (Row row in attachments.Rows)
                        message.Attachments.Add(CreateAttachment(row));
                }

                using (SmtpClient client = new SmtpClient(host, port))
                {
                    client.EnableSsl = useSSL;
                    if (timeout > 0)
                        client.Timeout = timeout;
                    if (secured)
                    {
                        NetworkCredential credential = new NetworkCredential(login, password);
                        // With SPA and an account, the credential is registered only for this host
                        // and port under the NTLM scheme.
                        if (useSPA)
                        {
                            CredentialCache cache = new CredentialCache();
                            cache.Add(host, port, "NTLM", credential);
                            client.Credentials = cache;
                        }
                        else
                        {
                            client.Credentials = credential;
                        }
                    }
                    else if (useSPA)
                    {
                        // With SPA but no account, the credentials of the account running the
                        // process are used.
                        client.UseDefaultCredentials = true;
                    }
                    client.Send(message);
                }
                AddInformation(string.Format("Message '{0}' sent through {1}:{2} to {3} recipient(s).", subject, host, port,
                    message.To.Count + message.CC.Count + message.Bcc.Count));
            }
            return true;
        }

        /// <summary>
        /// One row of the attachments table: the file (a formula), attached inline when
        /// IncludeToMessage is true, in its transfer encoding (QuotedPrintable when none is given).
        /// </summary>
        private Attachment CreateAttachment(Row row)
        {
            string fileName = ResolveCell(row, COLUMN_NAME_FILE_ATTACHMENT).Trim();
            if (!File.Exists(fileName))
                throw new FileNotFoundException(string.Format("Attachment '{0}' not found", fileName), fileName);
            Attachment attachment = new Attachment(fileName);
            string encoding = ChoiceCell(row, COLUMN_NAME_ATTACHMENT_ENCODING);
            // An empty encoding gives QuotedPrintable. Otherwise the name is parsed ignoring case,
            // and an unknown name throws.
            attachment.TransferEncoding = encoding.Length == 0 ? TransferEncoding.QuotedPrintable
                : (TransferEncoding)Enum.Parse(typeof(TransferEncoding), encoding, true);
            bool inline;
            // Only text that bool.TryParse reads as true makes the part inline; anything else
            // leaves it a normal attachment.
            if (bool.TryParse(ChoiceCell(row, COLUMN_NAME_INCLUDE_TO_MESSAGE), out inline) && inline)
                attachment.ContentDisposition.Inline = true;
            return attachment;
        }

        private static void AddAddresses(MailAddressCollection addresses, string list)
        {
            foreach (string address in list.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (address.Trim().Length > 0)
                    addresses.Add(new MailAddress(address.Trim()));
            }
        }

        /// <summary>
        /// A choice-list value stored as the item text between double quotes ("" when missing).
        /// </summary>
        private string StoredChoice(string propertyName)
        {
            Property property = this.Properties[propertyName];
            // A missing property gives an empty string. The value is trimmed both before and after
            // its quotes are removed.
            return property == null ? string.Empty : property.Value.Trim().UnQuoteValue().Trim();
        }

        private bool StoredBoolean(string propertyName)
        {
            string value = StoredChoice(propertyName);
            // An empty value gives false. Any other text goes to Convert.ToBoolean, which throws
            // unless the text reads as true or false.
            return value.Length > 0 && Convert.ToBoolean(value);
        }
    }
}
