/*
 * Talks to a mail server over a plain TCP connection. An abstract base owns the socket, the ASCII
 * reader and writer, command sending and line reading, and an IMAP4 subclass builds tagged
 * commands on top of it. Every IMAP operation follows the same sequence: set tagCommand, send a
 * command prefixed with that tag, read lines with GetResponseToEnd up to the tagged completion
 * line, derive responseStatus from it, and throw IMAP4Exception on error. response, responseStatus
 * and tagCommand are shared and overwritten by each command, so calls must not interleave. Open
 * must run first to connect and log in; Close logs out, which first expunges the folders marked by
 * DeleteMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.IO;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region MailClient
    /// <summary>
    /// Subclasses supply Login and Logout, which Open and Close call, and may override how replies
    /// are read and judged.
    /// </summary>
    public abstract class MailClient
    {
        protected string                    host;
        protected int                       port;
        protected string                    userId;
        protected string                    password;
        private TcpClient                   tcpClient;
        protected bool                      isConnected;
        private NetworkStream               networkStream;
        protected StreamReader              streamReader;
        protected StreamWriter              streamWriter;
        protected string                    response;
        /// <summary>
        /// Read timeout in milliseconds, 60000 by default. A value of zero or less leaves the
        /// stream's own timeout untouched in WaitForResponse.
        /// </summary>
        protected int                       timeOut;
        /// <summary>
        /// Outcome of the last command. The base GetResponseStatus only returns this stored value,
        /// while IMAP4Client computes it from response.
        /// </summary>
        protected MailResponseStatus responseStatus;
        /// <summary>
        /// Supplies the text of the timeout message thrown by WaitForResponse.
        /// </summary>
        PaseoRessourcesManager resMgr;
        public void Open()
        {
            try
            {
                // The TcpClient constructor resolves the host and connects at once, so connection
                // errors surface here.
                tcpClient       = new TcpClient(this.host, this.port);
                networkStream   = tcpClient.GetStream();
                streamReader    = new StreamReader(networkStream, Encoding.ASCII);
                streamWriter    = new StreamWriter(networkStream, Encoding.ASCII);
                // Reads and discards the server's greeting line so that it is not mixed into the
                // reply to the first command.
                streamReader.ReadLine();

                // Login sends over the writer created just above, so it can only run after the
                // streams exist. isConnected becomes true only if Login returns without throwing.
                Login();
                isConnected     = true;
            }
            catch (Exception e)
            {
                isConnected = false;
                // Any failure, including an IMAP4Exception from Login, is rethrown as a plain
                // Exception that carries only the message text.
                throw new Exception(e.Message);
            }
        }
        public void Close()
        {
            // networkStream is non-null only after Open obtained a stream, so calling Close before
            // Open just resets isConnected.
            if (networkStream != null)
            {
                // Logout must run before the streams are closed because it still sends commands
                // and reads their replies.
                Logout();
                networkStream.Close();
                streamWriter.Close();
                streamReader.Close();
            }
            isConnected = false;
        }
        public abstract void Login();
        public abstract void Logout();
        protected void SendCommand(string command)
        {
            try
            {
                // WriteLine appends the writer's NewLine, which ends the command line. Flush
                // pushes the command to the socket before the caller starts waiting for the reply.
                this.streamWriter.WriteLine("{0}", command);
                this.streamWriter.Flush();
            }
            catch (Exception e)
            {
                // Write errors are rewrapped as a plain Exception whose message embeds the
                // original one.
                throw new Exception(string.Format("<Sending command Error : {0}>\n", e.Message));
            }
        }
        /// <summary>
        /// Applies timeOut as the stream's ReadTimeout so that later blocking reads give up after
        /// that time. It then spins while the stream reports it cannot read, and throws
        /// MailException once more than timeOut milliseconds have elapsed.
        /// </summary>
        protected void WaitForResponse()
        {
            DateTime dateStart = System.DateTime.Now;
            if (this.timeOut > 0 && streamReader.BaseStream.CanTimeout)
            {
                streamReader.BaseStream.ReadTimeout = this.timeOut;
            }
            while (!streamReader.BaseStream.CanRead)
            {
                TimeSpan timeElapsed = System.DateTime.Now.Subtract(dateStart);
                if (timeElapsed.TotalMilliseconds > this.timeOut)
                {
                    throw new MailException(this.resMgr.GetRessource("Common.Messages.OperationTimeout"));
                }
            }
        }
        /// <summary>
        /// Reads one line byte by byte straight from the underlying stream, dropping CR and
        /// stopping at LF or at end of stream. Each byte becomes one char, so only single-byte text
        /// comes through unchanged. Example: the bytes of "A OK\r\n" give "A OK". Returns null only
        /// when the stream cannot be read or is already at its end before the first byte; a last
        /// line without LF is still returned.
        /// </summary>
        protected string ReadLine(System.IO.Stream stream)
        {
            int                     pos;
            StringBuilder           responseLine = new StringBuilder();

            if (stream.CanRead)
            {
                pos                             = stream.ReadByte();
                if (pos != -1)
                {
                    while(pos != -1 && pos != '\n')  // unix
                    {
                        if(pos != '\r')             // windows
                        {
                            responseLine.Append((char)pos);
                        }
                        pos                     = stream.ReadByte();
                    }
                    return responseLine.ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// The base readers return a single line; IMAP4Client overrides GetResponseToEnd to read up
        /// to the tagged completion line.
        /// </summary>
        protected virtual string    GetResponseLine()
        {
            this.WaitForResponse();
            return this.ReadLine(streamReader.BaseStream);
        }
        protected virtual string GetResponseToEnd()
        {
            StringBuilder       responseToEnd;

            this.WaitForResponse();

            responseToEnd       = new StringBuilder(ReadLine(this.streamReader.BaseStream));

            return responseToEnd.ToString();
        }
        protected virtual MailResponseStatus GetResponseStatus()
        {
            return this.responseStatus;
        }
        #region Properties
        public string               Host { get { return this.host; } set {this.host = value; } }
        public int                  Port { get { return this.port; } set { this.port = value; } }
        public string               UserId { get { return this.userId; } set { this.userId = value; } }
        public string               Password { get { return this.password; } set { this.password = value; } }
        public bool                 IsConnected { get { return this.isConnected; } }
        public int                  TimeOut { get { return this.timeOut; } set { this.timeOut = value; } }
        public string               Response { get { return this.response; } set { this.response = value; } }
        #endregion Properties
        /// <summary>
        /// No connection is made here; Open uses host and port later. The defaults are a 60-second
        /// timeout, an empty response and a Success status.
        /// </summary>
        public MailClient(string host, int port, string userId, string password)
        {
            this.host       = host;
            this.port       = port;
            this.userId     = userId;
            this.password   = password;
            networkStream   = null;
            isConnected     = false;
            timeOut         = 60000;
            response        = string.Empty;
            responseStatus  = MailResponseStatus.Success;
            resMgr          = new PaseoRessourcesManager();
        }
        /// <summary>
        /// Defaults for clients that do not support an operation: size 0, no message, empty lists,
        /// and a DeleteMessage that does nothing.
        /// </summary>
        public virtual int GetSize(int id)
        {
            return 0;
        }
        public virtual MailMessage GetMessage(int id)
        {
            return null;
        }
        public virtual List<MailMessage> GetMessages()
        {
            return new List<MailMessage>();
        }
        public virtual List<MailMessage> GetHeaders()
        {
            return new List<MailMessage>();
        }
        /// <summary>
        /// Delete a mail message
        /// </summary>
        /// <param name="mailMessage">Mail Message</param>
        public virtual void DeleteMessage(MailMessage mailMessage)
        {
        }
    }
    #endregion MailClient
    #region IMAP4Client
    /// <summary>
    /// IMAP4 Client
    /// </summary>
    public class IMAP4Client : MailClient
    {
        // Command tag           
        private const string    IMAP_TAG_LOGIN              = "IMAP_TAG_LOGIN";
        /// <summary>
        /// Each tag is sent as the first word of its command and is also used as the regex that
        /// GetResponseToEnd and GetResponseStatus look for in the reply. It must therefore match
        /// itself literally, which these letters-and-underscores names do.
        /// </summary>
        private const string    IMAP_TAG_LOGOUT             = "IMAP_TAG_LOGOUT";
        private const string    IMAP_TAG_FOLDER_LIST        = "IMAP_TAG_FOLDER_LIST";
        private const string    IMAP_TAG_SELECT             = "IMAP_TAG_SELECT";
        private const string    IMAP_TAG_STATUS             = "IMAP_TAG_STATUS";
        private const string    IMAP_TAG_SEARCH             = "IMAP_TAG_SEARCH";
        private const string    IMAP_TAG_RETRIEVE           = "IMAP_TAG_RETRIEVE";
        private const string    IMAP_TAG_DELETE             = "IMAP_TAG_DELETE";
        private const string    IMAP_TAG_SIZE               = "IMAP_TAG_SIZE";
        /// <summary>
        /// Initial tagCommand before any command is sent; as a regex it matches a literal dot.
        /// </summary>
        private const string    DEFAULT_IMAP_TAG_COMMAND    = "\\.";
        private const string    DEFAULT_MAIL_FOLDER         = "INBOX";
        /// <summary>
        /// Folder used by the parameterless GetMessage and GetMessages. It is INBOX by default and
        /// is assigned only in the constructor.
        /// </summary>
        private string          mailFolder;
        /// <summary>
        /// Tag of the command in progress. It must be set before SendCommand so that the reply
        /// reader knows which line ends the reply.
        /// </summary>
        private string          tagCommand;
        /// <summary>
        /// Together with folderToExpungeCollection, records the folders where DeleteMessage flagged
        /// messages; Expunge consumes and resets both.
        /// </summary>
        private bool            expungeFlag;
        private List<string>    folderToExpungeCollection;
        /// <summary>
        /// IMAP4 Client
        /// </summary>
        /// <param name="host">Host</param>
        /// <param name="port">Port</param>
        /// <param name="userId">User identity</param>
        /// <param name="password">User password</param>
        public IMAP4Client(string host, int port, string userId, string password) :
            base(host, port, userId, password) {
            this.mailFolder     = DEFAULT_MAIL_FOLDER;
            this.tagCommand     = DEFAULT_IMAP_TAG_COMMAND;
            this.expungeFlag    = false;
            this.folderToExpungeCollection  = new List<string>();
        }
        /// <summary>
        /// Expunge
        /// </summary>
        public void Expunge()
        {
            // When nothing has been deleted since the last Expunge or Login, no command is sent.
            if (this.expungeFlag)
            {
                foreach (string folder in this.folderToExpungeCollection)
                {
                    // Select the folder
                    this.SelectFolder(folder);
                    // SelectFolder has just set tagCommand to the select tag, so it must be
                    // switched to the delete tag before EXPUNGE is sent, or the reply would be cut
                    // at the wrong line.
                    this.tagCommand     = IMAP_TAG_DELETE;
                    // Expunge
                    SendCommand(string.Format("{0} EXPUNGE", IMAP_TAG_DELETE));
                    response            = GetResponseToEnd();
                    responseStatus      = this.GetResponseStatus();
                    if (responseStatus == MailResponseStatus.Error)
                    {
                        // An error leaves the loop with the folder list and the flag untouched, so
                        // a later Expunge retries every recorded folder.
                        throw new IMAP4Exception(response);
                    }
                }
            }
            this.folderToExpungeCollection.Clear();
            this.expungeFlag    = false;
        }
        /// <summary>
        /// Select a folder
        /// </summary>
        /// <param name="folder">Folder</param>
        public void SelectFolder(string folder)
        {
            this.tagCommand     = IMAP_TAG_SELECT;
            // SELECT opens the folder read-write, which STORE and EXPUNGE need. GetMessage and
            // GetMessages use EXAMINE instead, which opens it read-only.
            SendCommand(string.Format("{0} SELECT {1}", IMAP_TAG_SELECT, QuoteString(folder)));
            response            = GetResponseToEnd();
            responseStatus      = this.GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
        }
        /// <summary>
        /// Verify if a folder Exists
        /// </summary>
        /// <param name="folder">Folder</param>
        public bool IsFolderExists(string folder)
        {
            this.tagCommand     = IMAP_TAG_STATUS;
            SendCommand(string.Format("{0} STATUS {1}", IMAP_TAG_STATUS, QuoteString(folder)));
            response            = GetResponseToEnd();
            responseStatus      = this.GetResponseStatus();
            // Any reply without the tagged OK, such as NO for a missing folder, is reported as
            // false instead of being thrown.
            if (responseStatus == MailResponseStatus.Error)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Login
        /// </summary>
        public override void Login()
        {
            // A fresh session starts with no pending expunge.
            this.expungeFlag    = false;
            this.tagCommand     = IMAP_TAG_LOGIN;
            // User and password go through QuoteString so that spaces, quotes and backslashes in
            // them cannot split the command.
            SendCommand(string.Format("{0} LOGIN {1} {2}",
                IMAP_TAG_LOGIN, QuoteString(userId), QuoteString(password)));
            response    = GetResponseToEnd();
            responseStatus = this.GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
        }
        /// <summary>
        /// Logout
        /// </summary>
        public override void Logout()
        {
            // Pending deletions are expunged before logging out, so messages flagged by
            // DeleteMessage are removed while the folders can still be selected.
            this.Expunge();
            this.tagCommand     = IMAP_TAG_LOGOUT;
            SendCommand(string.Format("{0} LOGOUT",
                IMAP_TAG_LOGOUT, userId, password));
            // The LOGOUT reply status is recorded but not checked, so a failed logout does not
            // throw.
            response        = GetResponseToEnd();
            responseStatus  = this.GetResponseStatus();
        }
        /// <summary>
        /// Collects the whole reply by reading lines until one matches tagCommand as a regex,
        /// appending each with CRLF. Untagged "* ..." lines therefore come first and the tagged
        /// completion line last. If the stream ends first, ReadLine returns null, the loop stops,
        /// and that null adds only a CRLF.
        /// </summary>
        protected override string GetResponseToEnd()
        {
            string responseLine;
            StringBuilder responseToEnd;

            this.WaitForResponse();

            responseLine        = ReadLine(this.streamReader.BaseStream);
            responseToEnd       = new StringBuilder();
            responseToEnd.Append(responseLine).Append("\r\n");
            // The first line is tested too, so a reply that consists only of the tagged line, such
            // as a plain LOGIN OK, is read in one step.
            while (responseLine != null && !System.Text.RegularExpressions.Regex.IsMatch(responseLine, this.tagCommand))
            {
                responseLine    = ReadLine(this.streamReader.BaseStream);
                responseToEnd.Append(responseLine).Append("\r\n");
            }
            return responseToEnd.ToString();
        }
        /// <summary>
        /// Returns Success when the reply contains the tag followed, after optional whitespace, by
        /// OK, ignoring case; NO, BAD or a missing tagged line give Error. Example: "IMAP_TAG_LOGIN
        /// OK LOGIN completed" matches \s*IMAP_TAG_LOGIN\s*OK.
        /// </summary>
        protected override MailResponseStatus GetResponseStatus()
        {
            string pattern           = string.Format(@"\s*{0}\s*OK", this.tagCommand);
            MailResponseStatus status        = MailResponseStatus.Error;
            
            if (System.Text.RegularExpressions.Regex.IsMatch(this.response, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                status  = MailResponseStatus.Success;
            }
            else
            {
                status = MailResponseStatus.Error;
            }
            return status;
        }
        /// <summary>
        /// Get a message
        /// </summary>
        /// <param name="folder">Mail folder</param>
        /// <param name="id">Message id</param>
        public MailMessage GetMessage(string folder, int id)
        {
            // Returns null when the FETCH is not acknowledged, when the literal cannot be found in
            // the reply, or when MailParser.ParseMail returns null. Only an EXAMINE failure
            // throws.
            MailMessage mailMessage     = null;
            string      pattern;

            this.tagCommand         = IMAP_TAG_RETRIEVE;
            // Open folder
            SendCommand(string.Format("{0} EXAMINE {1}",
                IMAP_TAG_RETRIEVE, QuoteString(folder)));
            response                = GetResponseToEnd();
            responseStatus          = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }

            // Retrieve mail
            SendCommand(string.Format("{0} FETCH {1} BODY[]", IMAP_TAG_RETRIEVE, id));
            // id is passed to FETCH as a message sequence number, not a UID.
            response                = GetResponseToEnd();
            responseStatus          = this.GetResponseStatus();

            if (responseStatus ==   MailResponseStatus.Success)
            {
                MailParser mailParser   = new MailParser();
                // The ^ anchors at the start of the whole reply, so the FETCH line must be the
                // first line. Singleline lets .* cross lines, and being greedy it runs to the last
                // ")" in the reply. The {n} literal length is matched but not used.
                pattern                 = @"^\*\s\d+\sFETCH\s\(BODY\[\]\s\{\d+\}\r\n(?<content>.*)\)";
                System.Text.RegularExpressions.Match  match = System.Text.RegularExpressions.Regex.Match(response, pattern, 
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
                if (match.Success)
                {
                    mailMessage = mailParser.ParseMail(match.Groups["content"].Value);
                    if (mailMessage != null)
                    {
                        mailMessage.Id          = id;
                        // GetSize sends another FETCH, which replaces tagCommand, response and
                        // responseStatus, so those no longer describe this retrieval when
                        // GetMessage returns.
                        mailMessage.Size        = this.GetSize(id);
                        // A new MailFolder is built for each message, so messages from the same
                        // folder do not share one instance. DeleteMessage later selects the folder
                        // through its FullPath.
                        mailMessage.MailFolder  = new MailFolder(folder);
                    }
                }
            }
            return mailMessage;
        }
        /// <summary>
        /// Get message size
        /// </summary>
        /// <param name="id">Message id</param>
        /// <returns>Returns message size</returns>
        public override int GetSize(int id)
        {
            // Asks for RFC822.SIZE, the message size in bytes. An error reply throws, while a
            // reply without a size, or with a number too large for int, yields 0.
            this.tagCommand    = IMAP_TAG_SIZE;
            // Sending size request
            SendCommand(string.Format("{0} FETCH {1} (RFC822.SIZE)", IMAP_TAG_SIZE, id));
            response            = GetResponseToEnd();
            responseStatus      = GetResponseStatus();
            // Example: "* 3 FETCH (RFC822.SIZE 2048)" gives a size of 2048.
            string pattern      = @"\*\s+\d+\s+FETCH\s+\(RFC822\.SIZE\s+(?<size>\d+)\)";
            int result          = 0;

            if (responseStatus == MailResponseStatus.Success)
            {
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(response, pattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    string          value       = m.Groups["size"].Value;
                    if (!int.TryParse(value, out result))
                    {
                        result          = 0;
                    }
                }
            }   
            else
            {
                throw new IMAP4Exception(response);
            }        
            return result;
        }
        /// <summary>
        /// Reads from the default folder, INBOX.
        /// </summary>
        public override MailMessage GetMessage(int id)
        {
            return this.GetMessage(this.mailFolder, id);
        }
        /// <summary>
        /// Get a mail messagesCollection
        /// </summary>
        /// <param name="folder">Mail folder</param>
        /// <returns>Returns mail messages</returns>
        public List<MailMessage> GetMessages(string folder)
        {
            // Lists every message in the folder with EXAMINE and SEARCH ALL, then one full
            // GetMessage per id. Each GetMessage re-examines the folder and fetches both body and
            // size, so a folder of n messages costs 3n+2 commands.
            List<MailMessage>   mailMessagesCollection      = new List<MailMessage>();
            string              pattern                     = string.Empty;

            this.tagCommand    = IMAP_TAG_SEARCH;
            // Open folder
            SendCommand(string.Format("{0} EXAMINE {1}", IMAP_TAG_SEARCH, QuoteString(folder)));
            response            = GetResponseToEnd();
            responseStatus      = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
            // Search all
            SendCommand(string.Format("{0} SEARCH ALL", IMAP_TAG_SEARCH));
            response            = GetResponseToEnd();
            responseStatus      = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
            // Every whitespace-preceded run of digits anywhere in the reply is taken as an id.
            // Example: "* SEARCH 2 5" followed by the tagged OK line yields ids 2 and 5, while an
            // empty folder's "* SEARCH" yields none.
            pattern             = @"\s(?<id>\d+)";
            System.Text.RegularExpressions.MatchCollection match = System.Text.RegularExpressions.Regex.Matches(response, pattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (match.Count > 0)
            {
                int                 id;
                MailMessage         mailMessage;
                foreach (System.Text.RegularExpressions.Match element in match)
                {
                    if (element.Success)
                    {
                        id          = Convert.ToInt32(element.Groups["id"].Value);
                        mailMessage = this.GetMessage(folder, id);
                        // Results are added as returned, so entries can be null when GetMessage
                        // could not parse a message.
                        mailMessagesCollection.Add(mailMessage);
                    }
                }
            }
            return mailMessagesCollection;
        }
        public override List<MailMessage> GetMessages()
        {
            return this.GetMessages(this.mailFolder);
        }
        /// <summary>
        /// Get the folders
        /// </summary>
        /// <returns>Returns the folders</returns>
        public List<MailFolder> GetFolders()
        {
            // An empty reference name with the * wildcard lists every folder of the mailbox.
            return this.GetFolders(string.Empty);
        }
        /// <summary>
        /// Get the folder collection
        /// </summary>
        /// <param name="folder">Folder name</param>
        /// <returns>Return the collection of folder</returns>
        public List<MailFolder> GetFolders(string folder)
        {
            // Builds a folder tree from LIST replies. Only lines whose attribute list is exactly
            // (\HasNoChildren) are matched, so parent folders appear only as nodes created along
            // their children's paths.
            List<MailFolder>    folderCollection        = new List<MailFolder>();
            string              pattern                 = @"\*\sLIST\s\(\\HasNoChildren\)\s\""(?<separator>[^""]+)""\s(?<path>[^\r\n]+)";

            this.tagCommand     = IMAP_TAG_FOLDER_LIST;
            // The folder argument is sent as the LIST reference name and * as the pattern, so
            // everything below that reference is listed.
            SendCommand(string.Format("{0} LIST {1} *", IMAP_TAG_FOLDER_LIST, QuoteString(folder)));
            response            = GetResponseToEnd();
            responseStatus      = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
            System.Text.RegularExpressions.MatchCollection match = System.Text.RegularExpressions.Regex.Matches(response, pattern,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (match.Count > 0)
            {
                string                              line;
                System.Text.RegularExpressions.MatchCollection  matchFolders;
                foreach (System.Text.RegularExpressions.Match element in match)
                {
                    if (element.Success)
                    {
                        line    = element.Groups["path"].Value;
                        // Strips the quotes that servers put around paths containing spaces; an
                        // unquoted path is left unchanged.
                        line    = System.Text.RegularExpressions.Regex.Replace(line, "^[\"](?<path>.+)[\"]$", "${path}");

                        string separator = element.Groups["separator"].Value;
                        // Splits the path on the hierarchy separator reported in the same line.
                        // Example: separator "/" and path INBOX/Work/Clients give the names INBOX,
                        // Work and Clients.
                        pattern = "(?<name>[^" + System.Text.RegularExpressions.Regex.Escape(separator) + @"\r\n]+)";
                        matchFolders   = System.Text.RegularExpressions.Regex.Matches(line, pattern,
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        if (matchFolders.Count > 0)
                        {
                            System.Text.RegularExpressions.Match    m   = matchFolders[0];
                            if (m.Success)
                            {
                                string                      fullPath        = string.Empty;
                                string                      pName;
                                // foldersRef walks down the tree: it starts at the top-level list
                                // and moves into the child list of each segment's folder.
                                List<MailFolder>            foldersRef      = folderCollection;

                                for (int index = 0; index < matchFolders.Count; index++)
                                {
                                    System.Text.RegularExpressions.Match   mm       = matchFolders[index];
                                    if (mm.Success)
                                    {
                                        if (fullPath == string.Empty)
                                        {
                                            fullPath    = mm.Groups["name"].Value;
                                        }
                                        else
                                        {
                                            fullPath    = fullPath + separator + mm.Groups["name"].Value;
                                        }
                                        pName           = mm.Groups["name"].Value;
                                        // Segments are looked up by Name only within the current
                                        // level, so a prefix shared with an earlier line reuses
                                        // the existing node. Example: after INBOX/Work/Clients,
                                        // the line INBOX/Work/Archive adds only Archive under the
                                        // existing Work.
                                        MailFolder      pMailFolder     = this.FindMailFolder(foldersRef, pName);
                                        if (pMailFolder == null)
                                        {
                                            // A new node gets the path accumulated so far as
                                            // FullPath and the single segment as Name, for example
                                            // FullPath INBOX/Work with Name Work.
                                            MailFolder  mFolder  = new MailFolder(fullPath);
                                            mFolder.Name    = pName;
                                            foldersRef.Add(mFolder);
                                            foldersRef      = mFolder.MailFolderCollection;
                                        }
                                        else
                                        {
                                            foldersRef      = pMailFolder.MailFolderCollection;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return folderCollection;
        }
        /// <summary>
        /// Linear search of one tree level by exact, case-sensitive Name; returns the first match,
        /// or null when there is none.
        /// </summary>
        private MailFolder FindMailFolder(List<MailFolder> mailFolderCollection, string folderName)
        {
            foreach (MailFolder mailFolder in mailFolderCollection)
            {
                if (mailFolder.Name == folderName)
                {
                    return mailFolder;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds a quoted IMAP string. null becomes empty, and backslashes are doubled before
        /// quotes are escaped so the added backslashes are not doubled again. CR and LF are dropped
        /// so the value cannot end the command line. Example: a"b\c becomes "a\"b\\c".
        /// </summary>
        private static string QuoteString(string value)
        {
            string text = (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", string.Empty).Replace("\n", string.Empty);
            return "\"" + text + "\"";
        }
        public override void DeleteMessage(MailMessage mailMessage)
        {
            // Needs mailMessage.MailFolder, which GetMessage sets. The folder is selected
            // read-write because STORE changes flags.
            this.SelectFolder(mailMessage.MailFolder.FullPath);
            this.tagCommand     = IMAP_TAG_DELETE;
            // This only flags the message as deleted; it stays in the folder until Expunge runs,
            // which Logout does.
            SendCommand(string.Format("{0} STORE {1} +FLAGS \\DELETED", IMAP_TAG_DELETE, mailMessage.Id));
            response            = GetResponseToEnd();
            responseStatus      = this.GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new IMAP4Exception(response);
            }
            // Each folder is recorded once, however many messages were deleted in it.
            if (!this.folderToExpungeCollection.Contains(mailMessage.MailFolder.FullPath))
            {
                this.folderToExpungeCollection.Add(mailMessage.MailFolder.FullPath);
            }
            this.expungeFlag    = true;
        }
    }
    #endregion IMAP4Client
}
