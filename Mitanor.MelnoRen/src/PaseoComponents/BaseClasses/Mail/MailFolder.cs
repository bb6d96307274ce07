/*
 * Node of the mail folder tree built by IMAP4Client.GetFolders. Each folder knows its full server
 * path, its name and its child folders, and can also hold messages.
 */
using System.Collections.Generic;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Mail
{
    #region MailFolder
    /// <summary>
    /// Mail folder
    /// </summary>
    public class MailFolder
    {
        private string                      name;
        private string                      fullPath;
        private List<MailMessage>           mailMessageCollection;
        private List<MailFolder>            mailFolderCollection;
        #region Properties
        public string Name { get { return this.name; } set { this.name = value; } }
        public string FullPath { get { return this.fullPath; } set { this.fullPath = value; } }
        public List<MailMessage> MailMessageCollection { get { return this.mailMessageCollection; } set { this.mailMessageCollection = value; } }
        public List<MailFolder> MailFolderCollection { get { return this.mailFolderCollection; } set { this.mailFolderCollection = value; } }
        #endregion Properties
        /// <summary>
        /// Name starts equal to the full path, and GetFolders then sets it to the last path
        /// segment. Both lists start empty and non-null.
        /// </summary>
        public MailFolder(string fullPath)
        {
            this.name               = fullPath;
            this.fullPath           = fullPath;
            this.mailMessageCollection   = new List<MailMessage>();
            this.mailFolderCollection    = new List<MailFolder>();
        }
    }
    #endregion MailFolder
}
