/*
 * Speaks the POP3 protocol on top of MailClient. Each operation sends a command, reads the status
 * line into the shared response field and sets responseStatus from whether it starts with "+OK". A
 * rejected command throws POP3Exception carrying the server line. Multi-line replies are read up
 * to the lone "." line, and retrieved message text is handed to MailParser.ParseMail.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    using System;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Text;
    using System.Text.RegularExpressions;

    public class POP3Client : MailClient
    {
        public POP3Client(string host, int port, string userId, string password)
            : base(host, port, userId, password)
        {
        }
        /// <summary>
        /// Se connecter au serveur POP3.
        /// </summary>
        public override void Login()
        {
            // USER is sent first, and PASS is only sent after USER was accepted. A rejection of
            // either throws POP3Exception with the server's reply as the message.
            this.SendCommand(string.Format("USER {0}", userId));
            response = GetResponseLine();
            responseStatus = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Success)
            {
                this.SendCommand(string.Format("PASS {0}", password));
                response = GetResponseLine();
                responseStatus = GetResponseStatus();
                if (responseStatus == MailResponseStatus.Error)
                {
                    throw new POP3Exception(response);
                }
            }
            else
            {
                throw new POP3Exception(response);
            }
        }
        /// <summary>
        /// Se déconnecter du serveur POP3.
        /// </summary>
        public override void Logout()
        {
            this.SendCommand("QUIT");
            // In POP3, deletions marked with DELE take effect when the session ends with QUIT. The
            // reply is read to its end and its status is stored, but no exception is thrown here.
            response = GetResponseToEnd();
            responseStatus = GetResponseStatus();
        }
        /// <summary>
        /// Lire jusqu'à la fin de la réponse d'un serveur POP3.
        /// </summary>
        /// <returns></returns>
        protected override string GetResponseToEnd()
        {
            WaitForResponse();

            // Lines are read until a line that is "." after trimming, or until a null line. The
            // terminating "." is not kept, and the other lines are joined with "\r\n".
            string line = ReadLine(streamReader.BaseStream);
            StringBuilder responseBuilder = new StringBuilder();

            while ((line != null) && (line.Trim() != "."))
            {
                responseBuilder.Append(line).Append("\r\n");
                line = ReadLine(streamReader.BaseStream);
            }

            return responseBuilder.ToString();
        }
        /// <summary>
        /// Retourne le statut de la réponse du serveur POP3.
        /// </summary>
        /// <returns></returns>
        protected override MailResponseStatus GetResponseStatus()
        {
            // Only a reply beginning with "+OK", in any case, counts as success; "-ERR" and
            // anything else is Error. The status is read from the response field, so this must run
            // right after response is updated.
            string pattern = @"^\+OK";
            MailResponseStatus result = MailResponseStatus.Error;

            if (Regex.IsMatch(response, pattern, RegexOptions.IgnoreCase))
            {
                result = MailResponseStatus.Success;
            }
            else
            {
                result = MailResponseStatus.Error;
            }
            return result;
        }
        /// <summary>
        /// Retourne le message à partir d'un id.
        /// </summary>
        /// <param name="id">L'identifiant du message.</param>
        public override MailMessage GetMessage(int id)
        {
            MailMessage mailMessage = null;

            SendCommand(string.Format("RETR {0}", id));
            response = GetResponseLine();
            responseStatus = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Success)
            {
                // After the "+OK" line, RETR sends the message up to a lone "." line. ParseMail
                // needs the empty line between headers and body in that text. GetSize then sends
                // LIST, which costs one more exchange per message.
                response = GetResponseToEnd();
                MailParser mailParser = new MailParser();
                mailMessage = mailParser.ParseMail(response);
                if (mailMessage != null)
                {
                    mailMessage.Id = id;
                    mailMessage.Size = GetSize(id);
                }
            }
            else
            {
                throw new POP3Exception(response);
            }
            return mailMessage;
        }
        /// <summary>
        /// Retourne le taille du message à partir d'un id.
        /// </summary>
        /// <param name="id">L'identifiant du message.</param>
        public override int GetSize(int id)
        {
            // LIST 14980
            // +OK 18471 1536832
            int result = 0;

            SendCommand(string.Format("LIST {0}", id));
            response = GetResponseLine();
            responseStatus = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Success)
            {
                // For the reply "+OK 18471 1536832" the size group is 1536832. A success reply in
                // any other form leaves the result at 0.
                Match match = Regex.Match(response, @"\+OK\s+\d+\s+(?<size>\d+)", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    result = Convert.ToInt32(match.Groups["size"].Value);
                }
            }
            else
            {
                throw new POP3Exception(response);
            }
            return result;
        }
        /// <summary>
        /// Retourne les messages dans le repertoire courant.
        /// </summary>
        /// <returns>Liste contenant les messages.</returns>
        public override List<MailMessage> GetMessages()
        {
            List<MailMessage> mailCollection = new List<MailMessage>();

            SendCommand("LIST");
            response = GetResponseLine();
            responseStatus = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Success)
            {
                response = GetResponseToEnd();

                // The "+OK" line was already read, so only the listing lines are searched, each
                // giving one "id size" pair. Every listed message is then fetched, in listing
                // order.
                string pattern = @"(?<id>\d+)\s+(?<size>\d+)";
                MatchCollection matchCollection = Regex.Matches(response, pattern, RegexOptions.IgnoreCase);
                if (matchCollection.Count > 0)
                {
                    foreach (Match match in matchCollection)
                    {
                        if (match.Success)
                        {
                            int id = Convert.ToInt32(match.Groups["id"].Value);
                            int size = Convert.ToInt32(match.Groups["size"].Value);
                            MailMessage mailMessage = this.GetMessage(id);
                            mailCollection.Add(mailMessage);
                        }
                    }
                }
            }
            else
            {
                throw new POP3Exception(response);
            }
            return mailCollection;
        }
        /// <summary>
        /// Supprimer un message.
        /// </summary>
        /// <param name="mailMessage">Le message à supprimer.</param>
        public override void DeleteMessage(MailMessage mailMessage)
        {
            // Uses the Id that GetMessage stored on the message. The server only marks the message
            // here; it is removed when the session ends with QUIT.
            this.SendCommand(string.Format("DELE {0}", mailMessage.Id));
            response = this.GetResponseLine();
            responseStatus = GetResponseStatus();
            if (responseStatus == MailResponseStatus.Error)
            {
                throw new POP3Exception(response);
            }
        }
    }
    /// <summary>
    /// Exception POP3.
    /// </summary>
    public class POP3Exception : MailException
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public POP3Exception() : base() { }
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="message">Message d'erreur.</param>
        public POP3Exception(string message) : base(message) { }
    }
}
