using System;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP
{
    /// <summary>
    /// Structure d'un fichier FTP
    /// </summary>
    public class FTPItem
    {
        #region Variables privées
        private string host;
        private string directoryName;
        private string name;
        private long size;
        private DateTime date;
        private FTPItemType type;
        private bool isReadOnly = false;        
        #endregion Variables privées

        #region Propriétés
        /// <summary>
        /// Host FTP
        /// </summary>
        public string Host { get { return host; } }
        /// <summary>
        /// Répertoire de base
        /// </summary>
        public string DirectoryName { get { string dir = System.Text.RegularExpressions.Regex.Replace(directoryName, @"/\s*/", "/"); dir = System.Text.RegularExpressions.Regex.Replace(dir, @"^/|/$", ""); return dir; } }
        /// <summary>
        /// Nom du fichier / repertoire
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// Chemin entier du fichier / repertoire
        /// </summary>
        public string FullName { get { string fullPath = (host + "/" + directoryName + "/" + name); fullPath = System.Text.RegularExpressions.Regex.Replace(fullPath, @"/\s*/", "/"); return fullPath; } }
        /// <summary>
        /// Taille du fichier
        /// </summary>
        public long Size { get { return size; } }
        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date { get { return date; } }
        /// <summary>
        /// Type du fichier : Fichier ou Repertoire
        /// </summary>
        public FTPItemType Type { get { return type; } }
        /// <summary>
        /// Fichier en lecture seule
        /// </summary>
        public bool IsReadOnly { get { return isReadOnly; } set { isReadOnly = value; } }
        #endregion Propriétés

        #region Constructeurs
        /// <summary>
        /// Constructeur avec paramètres (Structure FtpItem)
        /// </summary>
        /// <param name="type">Type du fichier : Fichier ou Repertoire</param>
        /// <param name="host">Host FTP</param>
        /// <param name="directoryName">Répertoire de base</param>
        /// <param name="name">Nom du fichier / repertoire</param>
        /// <param name="date">Date</param>
        /// <param name="size">Taille du fichier</param>
        public FTPItem(FTPItemType type, string host, string directoryName, string name, DateTime date, long size)
        {
            this.type = type;
            this.host = host;            
            this.directoryName = directoryName;
            // Slashes are removed from the name so that FullName always adds exactly one last path
            // segment.
            this.name = System.Text.RegularExpressions.Regex.Replace(name, @"/", "");
            this.date = date;
            this.size = size;
            // Never derived from the listing rights; it stays false unless a caller sets it.
            isReadOnly = false;
        }
        #endregion Constructeurs             
    }

}
