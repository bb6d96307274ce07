/*
 * Fetches a mail server's messages through a protocol client that each subclass supplies. It keeps
 * those passing every rule and saves each to disk, writing a row and counters for the output.
 * ReadProperties must run first: it fills the connection and saving fields and rejects SSL and SPA
 * settings. Run opens the client, lists messages with GetMessages and builds predicates with
 * ReadRules. For each match it calls Describe and then Save, which adds directory paths to the
 * same Hashtable that OutputRows.Add writes out. The client is closed and the counters written in
 * a finally block. Any failed save ends the run through Fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using File = System.IO.File;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Rules;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the mail reception tasks (forms 038, 006 POP, 036 IMAP). It logs in to
    /// MailServerHost:MailServerPort with MailLogin/MailPassword through the subclass's client,
    /// lists the messages, keeps those passing every rule of the rules table (MailFrom,
    /// MailFromAddress, MailSubject, Date, Size, MailAttachments) within the maximum size to
    /// process, saves each under RootDirectoryDestination as MailSaveMethod says, deletes it from
    /// the server when MailDeleteFromServer is set, writes one output row per matched message and
    /// the counters TotalCount, MatchedCount, UnmatchedCount, ProcessedCount and UnprocessedCount.
    /// A message that fails to be saved makes the run end in Error.
    /// </summary>
    public abstract class MailBaseTask : SystemBaseTask
    {
        /// <summary>
        /// Set once by ReadProperties and read by Run and Save. timeout is copied to the client
        /// before it opens.
        /// </summary>
        protected string host;
        protected int port;
        protected int timeout;
        protected string login;
        protected string password;
        protected bool getBody;
        protected bool getAttachment;
        protected MailSaveMethod saveMethod;
        protected string rootDirectory;
        protected bool deleteFromServer;

        /// <summary>
        /// The client of the subclass's protocol (POP3Client, IMAP4Client), not yet opened.
        /// </summary>
        protected abstract MailClient CreateClient(string host, int port, string login, string password);

        /// <summary>
        /// The messages to go through; the client's default folder unless a subclass chooses.
        /// </summary>
        protected virtual List<MailMessage> GetMessages(MailClient client)
        {
            // A subclass can override this to read another folder. Run takes the count of the
            // returned list as TotalCount.
            return client.GetMessages();
        }

        protected override void ReadProperties()
        {
            // Convert.ToInt32 throws on a port that is empty or not numeric, so a bad port fails
            // while properties are read, not while connecting.
            host = ResolveProperty("MailServerHost", true).Trim();
            port = Convert.ToInt32(ResolveProperty("MailServerPort", true).Trim());
            string value = ResolveProperty("MailTimeout", true).Trim();
            // A blank MailTimeout falls back to 60000, passed as-is to client.TimeOut.
            timeout = value.Length == 0 ? 60000 : Convert.ToInt32(value);
            login = ResolveProperty("MailLogin", false);
            password = ResolveProperty("MailPassword", false);
            getBody = StoredBoolean("MailGetBody");
            getAttachment = StoredBoolean("MailGetAttachment");
            // Parsed ignoring case. An empty or unknown save method makes Enum.Parse throw.
            saveMethod = (MailSaveMethod)Enum.Parse(typeof(MailSaveMethod), StoredChoice("MailSaveMethod"), true);
            rootDirectory = ResolveProperty("RootDirectoryDestination", true).Trim();
            deleteFromServer = StoredBoolean("MailDeleteFromServer");

            // 010's mail clients speak plain text over TCP with a clear login: an SSL or SPA
            // connection asked for cannot be made by them.
            string ssl = StoredChoice("MailUseSSL");
            // Only an empty value or "none" in any case is accepted. Any other choice records an
            // error instead of connecting unencrypted.
            if (ssl.Length > 0 && !string.Equals(ssl, "none", StringComparison.OrdinalIgnoreCase))
                AddError("MailUseSSL: the mail client does not support SSL connections");
            if (StoredBoolean("MailUseSPA"))
                AddError("MailUseSPA: the mail client does not support SPA authentication");
        }

        protected override bool Run()
        {
            // Open sits outside the try, so if it throws, Close is not called and no counters are
            // written.
            MailClient client = CreateClient(host, port, login, password);
            client.TimeOut = timeout;
            client.Open();
            int total = 0, matched = 0, processed = 0, unprocessed = 0, failed = 0;
            try
            {
                // If listing throws, total stays 0, and the finally block still closes the client
                // and writes zero counters.
                List<MailMessage> messages = GetMessages(client);
                total = messages.Count;
                // Rules are read after connecting and listing, so a malformed rule throws while
                // connected and is still followed by Close and the counters.
                List<Predicate<MailMessage>> rules = ReadRules();
                foreach (MailMessage message in messages)
                {
                    // A null entry is skipped like a message failing a rule, so it adds to
                    // UnmatchedCount.
                    if (message == null || !rules.TrueForAll(delegate(Predicate<MailMessage> rule) { return rule(message); }))
                        continue;
                    matched++;
                    Hashtable values = Describe(message);
                    // The item limit gets the running processed count, so once enough messages are
                    // saved, later matches get Standby. This also happens when the size exceeds
                    // the limit.
                    if (IsMaxItemsReached(0, processed) || IsMaxSizeReached(message.Size))
                    {
                        unprocessed++;
                        values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Standby.ToString();
                    }
                    else
                    {
                        try
                        {
                            // Deletion follows a successful save only. If the delete throws, the
                            // message counts as failed even though its files were written.
                            Save(message, values);
                            if (deleteFromServer)
                                client.DeleteMessage(message);
                            processed++;
                            values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Complete.ToString();
                        }
                        catch (Exception ex)
                        {
                            unprocessed++;
                            failed++;
                            AddWarning(string.Format("Message {0}: {1}", message.Id, ex.Message));
                            values[HandledDataBuilder.OUTPUT_PROCESS_STATUS] = PaseoStatus.Error.ToString();
                            values[HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE] = ex.Message;
                        }
                    }
                    // One row per matched message, including Standby and Error ones. The values
                    // include any directories Save recorded before failing.
                    if (outputActivated && outputTable != null)
                        OutputRows.Add(scenario, outputTable, values);
                }
            }
            finally
            {
                // Example: 12 messages, 5 matched, 1 failing to save, 1 held by a limit. The
                // counters are Total 12, Matched 5, Unmatched 7, Processed 3 and Unprocessed 2.
                client.Close();
                SetOutput("TotalCount", total.ToString(), PaseoCustomType.Numeric);
                SetOutput("MatchedCount", matched.ToString(), PaseoCustomType.Numeric);
                SetOutput("UnmatchedCount", (total - matched).ToString(), PaseoCustomType.Numeric);
                SetOutput("ProcessedCount", processed.ToString(), PaseoCustomType.Numeric);
                SetOutput("UnprocessedCount", unprocessed.ToString(), PaseoCustomType.Numeric);
            }
            // Fail is called after the client is closed and the counters are set. The false result
            // then replaces the summary information.
            if (failed > 0)
            {
                Fail(string.Format("{0} message(s) could not be saved", failed));
                return false;
            }
            AddInformation(string.Format("{0} message(s), {1} matched, {2} processed.", total, matched, processed));
            return true;
        }

        /// <summary>
        /// The attachment flag is written as "true" or "false" in lower case, which is the form a
        /// MailAttachments rule value can be compared against.
        /// </summary>
        private static Hashtable Describe(MailMessage message)
        {
            Hashtable values = new Hashtable();
            values[HandledDataBuilder.OUTPUT_MAIL_ID] = message.Id.ToString();
            values[HandledDataBuilder.OUTPUT_MAIL_FROM] = From(message);
            values[HandledDataBuilder.OUTPUT_MAIL_FROM_ADDRESS] = message.From == null ? string.Empty : message.From.Address;
            values[HandledDataBuilder.OUTPUT_MAIL_SUBJECT] = message.Subject;
            values[HandledDataBuilder.OUTPUT_DATE] = new DateTimeConvertor().FormatDate(message.Date);
            values[HandledDataBuilder.OUTPUT_SIZE] = message.Size.ToString();
            values[HandledDataBuilder.OUTPUT_MAIL_ATTACHMENTS] = (message.AttachmentCollection.Count > 0).ToString().ToLower();
            return values;
        }

        /// <summary>
        /// The display name is preferred, and the bare address is used when the name is empty.
        /// Example: a sender with no display name yields the address. The MailFrom rule tests this
        /// same text.
        /// </summary>
        private static string From(MailMessage message)
        {
            if (message.From == null)
                return string.Empty;
            return message.From.DisplayName.Length > 0 ? message.From.DisplayName : message.From.Address;
        }

        /// <summary>
        /// Writes the message under RootDirectoryDestination/&lt;date&gt;-&lt;id&gt;: the mail file
        /// message.eml (Mail, Both, All), the bodies in Body/ and the attachments in Attachments/
        /// (File and Mail as MailGetBody and MailGetAttachment say; Both and All every part).
        /// Database writes nothing.
        /// </summary>
        private void Save(MailMessage message, Hashtable values)
        {
            // Database returns before any directory is made, so no directory values are added for
            // it.
            if (saveMethod == MailSaveMethod.Database)
                return;
            bool everything = saveMethod == MailSaveMethod.Both || saveMethod == MailSaveMethod.All;
            // The folder name is the message date formatted as yyyyMMdd-HHmmss, a dash and the
            // message id. Two messages with the same date and id share a folder, and message.eml
            // is overwritten.
            string directory = Path.Combine(rootDirectory, string.Format("{0:yyyyMMdd-HHmmss}-{1}", message.Date, message.Id));
            Directory.CreateDirectory(directory);
            values[HandledDataBuilder.OUTPUT_MAIL_ROOT_DIRECTORY] = directory;

            // Database has already returned, so the raw mail file is written for Mail, Both and
            // All.
            if (saveMethod != MailSaveMethod.File)
                File.WriteAllText(Path.Combine(directory, "message.eml"), message.Raw);
            if (everything || getBody)
            {
                string bodyDirectory = Path.Combine(directory, "Body");
                Directory.CreateDirectory(bodyDirectory);
                // Parts are numbered from 1 (body1, body2, ...), and each extension comes from the
                // part's media type. A part with no content type is saved as text/plain.
                for (int i = 0; i < message.BodyCollection.Count; i++)
                {
                    MailBody part = message.BodyCollection[i];
                    string mediaType = part.ContentType == null ? "text/plain" : part.ContentType.MediaType;
                    part.SaveAs(Path.Combine(bodyDirectory, string.Format("body{0}.{1}", i + 1, MailData.GetFileExtensionOfMediaType(mediaType))));
                }
                values[HandledDataBuilder.OUTPUT_MAIL_BODY_DIRECTORY] = bodyDirectory;
            }
            if ((everything || getAttachment) && message.AttachmentCollection.Count > 0)
            {
                // Created only when the message has attachments, whereas the Body folder is
                // created even when there are no body parts.
                string attachmentDirectory = Path.Combine(directory, "Attachments");
                Directory.CreateDirectory(attachmentDirectory);
                foreach (MailAttachment attachment in message.AttachmentCollection)
                    attachment.SaveAs(Path.Combine(attachmentDirectory, Path.GetFileName(attachment.FileName)));
                values[HandledDataBuilder.OUTPUT_MAIL_ATTACHMENT_DIRECTORY] = attachmentDirectory;
            }
        }

        /// <summary>
        /// One test per row of the rules table (RuleAttribute, RuleOperator, RuleValue). The value
        /// is a formula giving a text (sender, sender address, subject), a date
        /// (yyyy-MM-dd HH:mm:ss), a size in bytes or true/false (has attachments).
        /// </summary>
        private List<Predicate<MailMessage>> ReadRules()
        {
            List<Predicate<MailMessage>> rules = new List<Predicate<MailMessage>>();
            if (rulesTable == null)
                return rules;
            foreach (Row row in rulesTable.Rows)
            {
                string attribute = row.GetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE);
                RuleOperator ruleOperator = (RuleOperator)Enum.Parse(typeof(RuleOperator), row.GetCellValue(PublicTableStructure.KEY_RULE_OPERATOR));
                string value = FormulaComputor.Resolve(row.GetCellValue(PublicTableStructure.KEY_RULE_VALUE), scenario);
                if (FormulaComputor.LastError != null)
                    throw new FormatException(string.Format("Rule on {0}: {1}", attribute, FormulaComputor.LastError.GetErrorMessage()));
                // Declared inside the loop so each delegate keeps its own rule. Each text rule
                // tests the same value that Describe writes for that key.
                PaseoRule rule;
                switch (attribute)
                {
                    case HandledDataBuilder.OUTPUT_MAIL_FROM:
                        rule = new RuleText(ruleOperator, value);
                        rules.Add(delegate(MailMessage m) { return rule.Apply(From(m)); });
                        break;
                    case HandledDataBuilder.OUTPUT_MAIL_FROM_ADDRESS:
                        rule = new RuleText(ruleOperator, value);
                        rules.Add(delegate(MailMessage m) { return rule.Apply(m.From == null ? string.Empty : m.From.Address); });
                        break;
                    case HandledDataBuilder.OUTPUT_MAIL_SUBJECT:
                        rule = new RuleText(ruleOperator, value);
                        rules.Add(delegate(MailMessage m) { return rule.Apply(m.Subject); });
                        break;
                    case HandledDataBuilder.OUTPUT_DATE:
                        rule = new RuleDate(ruleOperator, DateTime.Parse(value, CultureInfo.InvariantCulture));
                        rules.Add(delegate(MailMessage m) { return rule.Apply(m.Date); });
                        break;
                    case HandledDataBuilder.OUTPUT_SIZE:
                        rule = new RuleNumeric(ruleOperator, Double.Parse(value, CultureInfo.InvariantCulture));
                        rules.Add(delegate(MailMessage m) { return rule.Apply(m.Size); });
                        break;
                    case HandledDataBuilder.OUTPUT_MAIL_ATTACHMENTS:
                        // Convert.ToBoolean accepts "true" or "false" in any case and throws on
                        // anything else, such as "1".
                        rule = new RuleBoolean(ruleOperator, Convert.ToBoolean(value));
                        rules.Add(delegate(MailMessage m) { return rule.Apply(m.AttachmentCollection.Count > 0); });
                        break;
                    default:
                        throw new FormatException(string.Format("Unknown rule attribute '{0}'", attribute));
                }
            }
            return rules;
        }

        /// <summary>
        /// A choice-list value stored as the item text, possibly between double quotes.
        /// </summary>
        private string StoredChoice(string propertyName)
        {
            // A missing property yields an empty string, which callers treat as "not chosen".
            // Trimming happens both before and after unquoting.
            Property property = this.Properties[propertyName];
            return property == null ? string.Empty : property.Value.Trim().UnQuoteValue().Trim();
        }

        private bool StoredBoolean(string propertyName)
        {
            string value = StoredChoice(propertyName);
            // An empty choice means false. Any other text must be a boolean string, or
            // Convert.ToBoolean throws.
            return value.Length > 0 && Convert.ToBoolean(value);
        }
    }
}
