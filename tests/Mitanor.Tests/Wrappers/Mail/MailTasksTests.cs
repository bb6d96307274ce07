/*
 * Sends mail through the SMTP task and receives it through two small tasks built on MailBaseTask.
 * The tests read what was delivered straight from the mailbox on disk to check headers, body and
 * attachment. Each network test puts a fresh GUID token in the subject, so Delivered and the
 * Contains rule of PopStep pick out only that test's message. Reception tests first send their own
 * message with SmtpStep. Further tests parse a raw message with MailParser and open saved steps in
 * frmMailBase and frmSMTP through SetProperties and then Apply.
 */
using System;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Reflection;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Mail
{
    /// <summary>
    /// The SMTP step and the mail reception base against the servers of scripts/services/mail.sh
    /// (account mitanor/mitanor): SMTP on 127.0.0.1:2525 delivers each message into a Maildir the
    /// tests read back, POP3 on 127.0.0.1:1110 serves that Maildir.
    /// </summary>
    public class MailTasksTests
    {
        /// <summary>
        /// Delivered reads this directly from disk, so the tests need local read access to the
        /// mailbox the SMTP server writes to.
        /// </summary>
        private const string Maildir = "/var/lib/mitanor-mail/Maildir";

        /// <summary>
        /// A step with the properties frmSMTP creates and saves, sending a message whose subject
        /// carries a token to find it with, and its attachments table.
        /// </summary>
        private static FileTaskRunner SmtpStep(string token, string password, params string[][] attachments)
        {
            // Property values are expressions: strings carry their own quotes, and Body
            // concatenates two literals into the single body checked after sending. The password
            // is a parameter so the failure test can pass a wrong one.
            FileTaskRunner runner = new FileTaskRunner("Smtp")
                .Set("Name", "\"Mitanor Robot\"").Set("From", "\"robot@mitanor.test\"")
                .Set("To", "\"alice@mitanor.test; bob@mitanor.test\"").Set("Bc", "\"carol@mitanor.test\"")
                .Set("Bci", "\"dave@mitanor.test\"").Set("Subject", "\"Report " + token + "\"")
                .Set("Body", "\"<b>All \" + \"done</b>\"").Set("Priority", "\"high\"").Set("Format", "\"Html\"")
                .Set("ReadReceiptTo", "true").Set("ReturnReceiptTo", "false")
                .Set("SmtpServerHost", "\"127.0.0.1\"").Set("SmtpServerPort", "2525").Set("SmtpTimeout", "10000")
                .Set("SmtpSecured", "true").Set("SmtpLogin", "\"mitanor\"").Set("SmtpPassword", "\"" + password + "\"")
                .Set("SmtpUseSSL", "None").Set("SmtpUseSPA", "false");
            // Columns are added in this order because attachment rows are filled by index: cell 0
            // is the file, 1 the include flag and 2 the encoding.
            Table table = new Table("SmtpAttachmentFileTable");
            foreach (string column in new[] { "FileAttachment", "IncludeToMessage", "AttachmentEncoding" })
                table.Columns.Add(new Column(column, ColumnType.Text));
            foreach (string[] cells in attachments)
            {
                Row row = table.AddNewRow();
                for (int i = 0; i < cells.Length; i++)
                    row.SetCellValue(i, cells[i]);
            }
            // The table goes into the scenario and its ID into the step, which is how the task and
            // the later tests find it again.
            runner.Scenario.Tables.Add(table);
            return runner.Set("SmtpAttachmentFileTableId", table.ID.ToString());
        }

        /// <summary>
        /// A POP3 reception task on the base: form 006 frmPOPBase has no concrete task in the tree.
        /// </summary>
        private sealed class PopTask : MailBaseTask
        {
            public override Guid GetComponentID()
            {
                return Guid.Empty;
            }

            /// <summary>
            /// Only the client type differs between PopTask and ImapTask; everything else is
            /// inherited from MailBaseTask.
            /// </summary>
            protected override MailClient CreateClient(string host, int port, string login, string password)
            {
                return new POP3Client(host, port, login, password);
            }
        }

        /// <summary>
        /// An IMAP reception task on the base: form 036 frmIMAPBase has no concrete task in the tree.
        /// </summary>
        private sealed class ImapTask : MailBaseTask
        {
            public override Guid GetComponentID()
            {
                return Guid.Empty;
            }

            protected override MailClient CreateClient(string host, int port, string login, string password)
            {
                return new IMAP4Client(host, port, login, password);
            }
        }

        /// <summary>
        /// A step with the properties frmMailBase creates, receiving the messages whose subject
        /// contains the token into the folder "in", and deleting them from the server.
        /// </summary>
        private static FileTaskRunner PopStep(string token, string password)
        {
            // Settings for one reception: keep only the messages whose subject contains the token,
            // save them under the scratch folder "in", and delete them from the server afterwards.
            // The IMAP test reuses this step by overriding MailServerPort with a later Set.
            FileTaskRunner runner = new FileTaskRunner("Pop")
                .Set("MailServerHost", "\"127.0.0.1\"").Set("MailServerPort", "1110").Set("MailTimeout", "10000")
                .Set("MailUseSPA", "false").Set("MailUseSSL", "\"None\"").Set("MailLogin", "\"mitanor\"")
                .Set("MailPassword", "\"" + password + "\"").Set("MailGetBody", "true").Set("MailGetAttachment", "true")
                .Set("MailSaveMethod", "\"Mail\"").Set("MailDeleteFromServer", "true");
            runner.Set("RootDirectoryDestination", runner.Quoted("in"));
            Table rules = PublicTableStructure.CreateRulesTable();
            Row rule = rules.AddNewRow();
            rule.SetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE, "MailSubject");
            rule.SetCellValue(PublicTableStructure.KEY_RULE_OPERATOR, "Contains");
            rule.SetCellValue(PublicTableStructure.KEY_RULE_VALUE, "\"" + token + "\"");
            runner.Scenario.Tables.Add(rules);
            return runner.Set("RulesTableId", rules.ID.ToString());
        }

        /// <summary>
        /// Reads every stored message in full and keeps those containing the token, so a message is
        /// found whether or not a client has seen it. An empty result means the server no longer
        /// holds it.
        /// </summary>
        private static string[] Delivered(string token)
        {
            // Delivered messages are in new/, and move to cur/ once a POP3 or IMAP session has seen them.
            return Directory.GetFiles(Maildir + "/new").Concat(Directory.GetFiles(Maildir + "/cur"))
                .Select(f => File.ReadAllText(f)).Where(m => m.Contains(token)).ToArray();
        }

        [Fact]
        public void SmtpSendsTheMessageTheStepDescribes()
        {
            string token = Guid.NewGuid().ToString("N");
            using (FileTaskRunner runner = SmtpStep(token, "mitanor"))
            {
                // The file must exist before the send. IncludeToMessage False with Base64 sends it
                // as a separate base64 part, which the last assertion finds by encoding the same
                // text.
                File.WriteAllText(runner.PathOf("figures.csv"), "a;b\n1;2\n");
                Row row = runner.Scenario.Tables[new Guid(runner["SmtpAttachmentFileTableId"])].AddNewRow();
                row.SetCellValue("FileAttachment", runner.Quoted("figures.csv"));
                row.SetCellValue("IncludeToMessage", "False");
                row.SetCellValue("AttachmentEncoding", "Base64");

                runner.Completes(new SMTPTask());
                // ReturnCode is 0 after a successful send and 1 after a refused login.
                Assert.Equal("0", runner["ReturnCode"]);
            }
            // Checked after the using block has deleted the scratch folder, since the message is
            // read from the mailbox; exactly one stored copy must carry the token.
            string message = Assert.Single(Delivered(token));
            Assert.Contains("From: \"Mitanor Robot\" <robot@mitanor.test>", message);
            Assert.Contains("alice@mitanor.test, bob@mitanor.test", message);
            Assert.Contains("Cc: carol@mitanor.test", message);
            // The Bci recipient must appear in no Bcc header, only in the part of the message from
            // X-Envelope-To onward.
            Assert.DoesNotContain("Bcc:", message);
            Assert.Contains("dave@mitanor.test", message.Substring(message.IndexOf("X-Envelope-To:")));
            // ReadReceiptTo true adds a disposition notification to the From address, and
            // ReturnReceiptTo false adds no receipt header.
            Assert.Contains("Disposition-Notification-To: robot@mitanor.test", message);
            Assert.DoesNotContain("Return-Receipt-To", message);
            Assert.Contains("X-Priority: 1", message);
            Assert.Contains("text/html", message);
            // The HTML body is sent base64-encoded, so the test looks for the encoding of the
            // evaluated body text.
            Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("<b>All done</b>")), message);
            Assert.Contains("figures.csv", message);
            Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("a;b\n1;2\n")), message);
        }

        [Fact]
        public void PopReceptionSavesTheMatchingMessageAndDeletesIt()
        {
            string token = Guid.NewGuid().ToString("N");
            // The attachment's file cell starts empty and is filled in below, because the path
            // comes from the sender's own scratch folder, known only once the runner exists.
            using (FileTaskRunner sender = SmtpStep(token, "mitanor", new[] { "", "False", "Base64" }))
            {
                File.WriteAllText(sender.PathOf("figures.csv"), "a;b\n1;2\n");
                sender.Scenario.Tables[new Guid(sender["SmtpAttachmentFileTableId"])].Rows[0].SetCellValue("FileAttachment", sender.Quoted("figures.csv"));
                sender.Completes(new SMTPTask());
            }
            using (FileTaskRunner runner = PopStep(token, "mitanor"))
            {
                // MapOutputs adds columns in key order, so the row cells read by index below
                // follow this list; for this message with its attachment, MailAttachments is
                // "true".
                Table output = runner.MapOutputs("OutputTableId", "MailSubject", "MailFromAddress", "MailAttachments", "ProcessStatus");
                runner.Set("OutputActivated", "true");
                runner.Completes(new PopTask());

                Assert.Equal(new[] { "1", "1", "0" }, new[] { runner["MatchedCount"], runner["ProcessedCount"], runner["UnprocessedCount"] });
                Row row = Assert.Single(output.Rows.Cast<Row>());
                Assert.Equal(new[] { "Report " + token, "robot@mitanor.test", "true", "Complete" },
                    Enumerable.Range(0, 4).Select(i => row.GetCellValue(i)).ToArray());
                // Each saved message gets its own subfolder holding the raw message.eml, the body
                // under Body and the attachments under Attachments by their file names.
                string folder = Assert.Single(Directory.GetDirectories(runner.PathOf("in")));
                Assert.Contains(token, File.ReadAllText(Path.Combine(folder, "message.eml")));
                Assert.Equal("<b>All done</b>", File.ReadAllText(Path.Combine(folder, "Body/body1.html")));
                Assert.Equal("a;b\n1;2\n", File.ReadAllText(Path.Combine(folder, "Attachments/figures.csv")));

                // Deleted from the server by the first run.
                runner.Completes(new PopTask());
                Assert.Equal("0", runner["MatchedCount"]);
            }
        }

        [Fact]
        public void ParserReadsAPlainMessage()
        {
            // The +0100 offset puts the UTC time one hour earlier, back across midnight into the
            // previous day. The quoted display name contains a comma yet yields a single
            // recipient.
            MailMessage message = new MailParser().ParseMail("Date: Mon, 14 Dec 2026 01:15:42 +0100 (CET)\r\n"
                + "From: robot@mitanor.test\r\nTo: \"Doe, John\" <john@mitanor.test>\r\n"
                + "Subject: =?utf-8?Q?R=C3=A9sultats?= =?utf-8?Q?du_jour?=\r\n\r\nAll done\r\n");

            Assert.Equal(new DateTime(2026, 12, 14, 0, 15, 42), message.Date.ToUniversalTime());
            Assert.Equal("john@mitanor.test", Assert.Single(message.To).Address);
            // The underscore in the second encoded word decodes to a space, and the expected
            // subject also keeps a space between the two decoded words.
            Assert.Equal("Résultats du jour", message.Subject);
            // The body is everything after the blank line, with its trailing CRLF included.
            Assert.Equal("All done\r\n", Assert.Single(message.BodyCollection).Content);
        }

        [Fact]
        public void ImapReceptionDeletesTheMatchingMessage()
        {
            string token = Guid.NewGuid().ToString("N");
            using (FileTaskRunner sender = SmtpStep(token, "mitanor"))
                sender.Completes(new SMTPTask());
            // The same reception settings are pointed at the IMAP port by the later Set. No output
            // is mapped, so only the counts and the mailbox are checked.
            using (FileTaskRunner runner = PopStep(token, "mitanor").Set("MailServerPort", "1143"))
            {
                runner.Completes(new ImapTask());
                Assert.Equal(new[] { "1", "1" }, new[] { runner["MatchedCount"], runner["ProcessedCount"] });
            }
            // The message is gone from the mailbox, not just moved from new to cur.
            Assert.Empty(Delivered(token));
        }

        [Fact]
        public void RefusedLoginsAndMissingAttachmentFail()
        {
            string token = Guid.NewGuid().ToString("N");
            using (FileTaskRunner runner = SmtpStep(token, "wrong"))
            {
                // A wrong password makes the server refuse the login, and the send ends in Error.
                Assert.Equal(PaseoStatus.Error, runner.Run(new SMTPTask()));
                Assert.Equal("1", runner["ReturnCode"]);
            }
            using (FileTaskRunner runner = SmtpStep(token, "mitanor", new[] { "\"/no/such/file.txt\"", "True", "" }))
            {
                Assert.Equal(PaseoStatus.Error, runner.Run(new SMTPTask()));
                Assert.Contains("/no/such/file.txt", runner["ReturnMessage"]);
            }
            // Neither attempt delivered anything, so the missing attachment stops the send even
            // with the right password.
            Assert.Empty(Delivered(token));

            using (FileTaskRunner runner = PopStep(token, "wrong"))
            {
                // The reception task reports the refused login through ReturnMessage.
                Assert.Equal(PaseoStatus.Error, runner.Run(new PopTask()));
                Assert.Contains("Authentication failed", runner["ReturnMessage"]);
            }
        }

        // frmMailBase: a saved step opened again shows the save method it was saved with, and
        // saving it again keeps that method.
        [Fact]
        public void MailFormKeepsTheSaveMethodOfASavedStep()
        {
            // A bare step with only the default properties. Each pass opens a new form on it, so
            // the second pass sees only what the first Apply saved.
            using (FileTaskRunner runner = new FileTaskRunner("Pop"))
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmMailBase form = new frmMailBase())
                    {
                        form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                        // The combo box is private, so it is read by reflection; renaming that
                        // field makes this line fail at run time.
                        UIComboBox method = (UIComboBox)typeof(frmMailBase).GetField("cbxSaveMethod", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        if (pass == 0)
                            method.Text = "Both";
                        Assert.Equal("Both", method.Text);
                        form.Apply();
                    }
                    // Apply saves the method as a quoted string, and the second pass must show
                    // "Both" without setting it.
                    Assert.Equal("\"Both\"", runner["MailSaveMethod"]);
                }
            }
        }

        // frmSMTP: a saved step whose attachments table is not in the scenario opens with an
        // empty attachments table, which saving puts in the scenario.
        [Fact]
        public void SmtpFormOpensAStepWhoseAttachmentsTableIsMissing()
        {
            // Edited is set as on a saved step. Removing the table then leaves the step's
            // attachments table ID pointing at no table in the scenario.
            using (FileTaskRunner runner = SmtpStep(Guid.NewGuid().ToString("N"), "mitanor").Set("Edited", "true"))
            {
                runner.Scenario.Tables.RemoveByID(new Guid(runner["SmtpAttachmentFileTableId"]));
                using (frmSMTP form = new frmSMTP())
                {
                    form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                    form.Apply();
                }
                // The ID is read again after Apply and must now resolve to a table in the
                // scenario, one with no rows.
                Assert.Empty(runner.Scenario.Tables[new Guid(runner["SmtpAttachmentFileTableId"])].Rows);
            }
        }
    }
}
