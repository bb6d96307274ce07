using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.FTP
{
    /// <summary>
    /// Classe FTP de composants Paseo Studio
    /// </summary>    
    public class FTPClient
    {
        #region Constants
        private const int DEFAULT_PORT = 21;
        /// <summary>
        /// The value is in milliseconds: 60000 ms is one minute. It is applied to every request in
        /// CreateRequest.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 60000; //1min timeout    
        /// <summary>
        /// Some URIs are built with this prefix and some without. CreateRequest sets the scheme to
        /// ftp either way.
        /// </summary>
        private const string scheme = "ftp://";
        #endregion Constants

        #region Private Variables
        private Mitanor.MelnoRen.Ressources.PaseoRessourcesManager resMgr = new Ressources.PaseoRessourcesManager();
        //FTP Connexion
        private string host = null;
        private int port = DEFAULT_PORT;
        private string user = null;
        private string password = null;
        private bool isSecured = true;
        private bool useSSL = false;
        private int timeout = DEFAULT_TIMEOUT;
        private bool useAnonymous = false;
        private PaseoProxy proxy = null;
        
        //FTP Request
        private bool keepAlive = false;
        private bool useBinary = false;
        private bool usePassive = false;

        //FTP Response
        private int returnCode = 0;
        private string returnMessage = string.Empty;
        private System.Net.FtpStatusCode returnStatusCode = System.Net.FtpStatusCode.Undefined;

        //List
        private List<FtpItemFormat> ftpItemFormats = new List<FtpItemFormat>();
        /// <summary>
        /// Per-call parsing state shared by the whole instance. Two listings parsed at the same
        /// time on one instance would overwrite each other's format.
        /// </summary>
        FtpItemFormat currentFtpItemFormat = null;        
        #endregion Priavte Variables

        #region Properties
        /// <summary>
        /// Code de retour de la commande
        /// </summary>
        public int ReturnCode { get { return returnCode; } }
        /// <summary>
        /// Message de retour de la commande
        /// </summary>
        public string ReturnMessage { get { return returnMessage; } }
        /// <summary>
        /// Utilise le mode binaire pour les transferts
        /// </summary>
        public bool UseBinaryMode { get { return useBinary; } set { useBinary = value; } }
        /// <summary>
        /// Utilise le mode Passif
        /// </summary>
        public bool UsePassiveMode { get { return usePassive; } set { usePassive = value; } }
        /// <summary>
        /// Utilise le SSL pour la connexion sécurisée
        /// </summary>
        public bool UseSSL { get { return useSSL; } set { useSSL = value; } }
        /// <summary>
        /// Utilise le mode KeepAlive pour ne pas fermer la connexion
        /// </summary>
        public bool KeepAlive { get { return keepAlive; } set { keepAlive = value; } }
        /// <summary>
        /// Utilise le mode Anonyme pour la connexion
        /// </summary>
        public bool UseAnonymous { get { return useAnonymous; } set { useAnonymous = value; } }
        /// <summary>
        /// Code de retour suite à la commande
        /// </summary>
        public System.Net.FtpStatusCode ReturnStatusCode { get { return returnStatusCode; } }
        /// <summary>
        /// Configuration Proxy pour la connexion par proxy (si besoin)
        /// </summary>
        public PaseoProxy Proxy { get { return proxy; } set { proxy = value; } }
        /// <summary>
        /// Indique si la connexion est un succès
        /// </summary>
        public bool IsSuccess { get { return (returnCode == 0) || ((returnCode >= 100) && (returnCode <= 300)); } }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Connexion avec informations FTP et utilisateur à la racine
        /// </summary>
        /// <param name="host">Adresse IP du Serveur FTP</param>
        public FTPClient(string host)
            : this(host, DEFAULT_PORT, string.Empty, string.Empty)
        {
            // This runs after the chained constructor has set isSecured to true. It must stay in
            // the constructor body so that it overrides that value.
            isSecured = false;            
        }
        /// <summary>
        /// Connexion non sécurisée avec informations FTP et utilisateur à la racine
        /// </summary>
        /// <param name="host">Adresse IP du Serveur FTP</param>
        /// <param name="port">Port</param>
        public FTPClient(string host, int port)
            : this(host, port, string.Empty, string.Empty)
        {
            // As above: this overrides the true set by the four-argument constructor, so that no
            // credentials are sent.
            isSecured = false; 

        }
        /// <summary>
        /// Connexion sécurisée avec informations FTP et utilisateur à la racine
        /// </summary>
        /// <param name="host">Adresse IP du Serveur FTP</param>
        /// <param name="user">Utilisateur</param>
        /// <param name="password">Mot de passe de l'utilisateur</param>
        public FTPClient(string host, string user, string password)
            : this(host, DEFAULT_PORT, user, password)
        {
            // Repeats the value already set by the chained constructor; credentials are sent even
            // when user and password are empty strings.
            isSecured = true;
        }
        /// <summary>
        /// Connexion sécurisée avec informations FTP et utilisateur à la racine
        /// </summary>
        /// <param name="host">Adresse IP du Serveur FTP</param>
        /// <param name="port">Port</param>
        /// <param name="user">Utilisateur</param>
        /// <param name="password">Mot de passe de l'utilisateur</param>
        public FTPClient(string host, int port, string user, string password)
        {
            this.host = host;
            this.port = port;
            this.user = user;
            this.password = password;
            keepAlive = false;
            useSSL = false;
            usePassive = false;
            useBinary = false;
            timeout = DEFAULT_TIMEOUT; //1min timeout
            // True by default, so every request built from this constructor carries the given user
            // and password.
            isSecured = true;
            proxy = null;

            returnCode = 0;
            returnMessage = string.Empty;
            returnStatusCode = System.Net.FtpStatusCode.Undefined;

            // Each instance gets its own list of formats, because GetMatchingFormat and
            // GetItemMatchingFormat record the chosen one on the instance.
            ftpItemFormats = new List<FtpItemFormat>();

            //D [rwx------]          - [The user - Propriétaire]    [none] [29/12/2005] [15:53] Folder1
            ftpItemFormats.Add(new FtpItemFormat(@"(?<type>[\-d])(?<rights>([\-r][\-w][\-xs]){3})\s+\d+\s+\w+\s+\w+\s+(?<size>\d+)\s+(?<timestamp>\w+\s+\d+\s+\d{4})\s+(?<name>[^\r\n]+)", "unix"));

            //D [rwxrwxrwx]    1 [owner] [group] 0 Oct 29 15:53 Folder2
            ftpItemFormats.Add(new FtpItemFormat(@"(?<type>[\-d])(?<rights>([\-r][\-w][\-xs]){3})\s+\d+\s+\d+\s+(?<size>\d+)\s+(?<timestamp>\w+\s+\d+\s+\d{4})\s+(?<name>[^\r\n]+)", "unix"));

            //D [rwx------]    1 [owner] [group] 0 Nov 18 19:23 Folder1
            ftpItemFormats.Add(new FtpItemFormat(@"(?<type>[\-d])(?<rights>([\-r][\-w][\-xs]){3})\s+\d+\s+\d+\s+(?<size>\d+)\s+(?<timestamp>\w+\s+\d+\s+\d{1,2}:\d{2})\s+(?<name>[^\r\n]+)", "unix"));

            //D [owner] [group] [rwx------] 0 Nov 18 19:23 Folder1
            ftpItemFormats.Add(new FtpItemFormat(@"(?<type>[\-d])(?<rights>([\-r][\-w][\-xs]){3})\s+\d+\s+\w+\s+\w+\s+(?<size>\d+)\s+(?<timestamp>\w+\s+\d+\s+\d{1,2}:\d{2})\s+(?<name>[^\r\n]+)", "unix"));

            //D [rwxrwxrwx] 2 [The user - Propriétaire] [none] [45] [jui. 19 16:20] [compta 2007 (2)]
            ftpItemFormats.Add(new FtpItemFormat(@"(?<type>[\-d])(?<rights>([\-r][\-w][\-xs]){3})(\s+)(?<size>(\d+))(\s+)(?<ctbit>(\w+\s\w+))(\s+)(?<size2>(\d+))\s+(?<timestamp>\w+\s+\d+\s+\d{2}:\d{2})\s+(?<name>[^\r\n]+)", "unix"));

            //17-07-2008  10:08AM       <DIR>          Test
            ftpItemFormats.Add(new FtpItemFormat(@"(?<timestamp>\d{2}\-\d{2}\-\d{2}\s+\d{2}:\d{2}[Aa|Pp][mM])\s+(?<type>\<\w+\>){0,1}(?<size>\d+){0,1}\s+(?<name>[^\r\n]+)", "dos"));

            currentFtpItemFormat = null;
        }
        #endregion Constructors

        #region PrivateMethods
        /// <summary>
        /// Interprete le retour du serveur FTP
        /// </summary>
        /// <param name="response">FtpWebResponse</param>
        private void SetStatus(System.Net.FtpWebResponse response)
        {
            // Status is reset first. A WebException that carries no response, such as a timeout,
            // therefore leaves code -1 and "Status Undefined !" rather than the result of an
            // earlier command.
            returnCode = -1;
            returnMessage = "Status Undefined !";
            returnStatusCode = System.Net.FtpStatusCode.Undefined;

            if (response != null)
            {
                returnStatusCode = response.StatusCode;
                string status = response.StatusDescription;
                if (status != null)
                {
                    // The reply must end with a carriage return for this to match. For example,
                    // "226 Transfer complete\r\n" gives code 226 and message "Transfer complete".
                    // Without a match, the code stays -1 and the message stays the default, even
                    // when a response exists.
                    System.Text.RegularExpressions.Match ftpStatus = System.Text.RegularExpressions.Regex.Match(status, @"^\s*(?<ReturnCode>[\d]+)\s*(?<ReturnMessage>.+)\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (ftpStatus.Success)
                    {
                        returnCode = Convert.ToInt32(ftpStatus.Groups["ReturnCode"].Value);
                        returnMessage = ftpStatus.Groups["ReturnMessage"].Value;
                    }
                }
            }
        }
        /// <summary>
        /// Recupère le type suivant le format
        /// </summary>
        /// <param name="text">Type reçu (raw)</param>
        /// <returns></returns>
        private FTPItemType GetFileType(string text)
        {
            // Only "unix" formats are inspected. For "dos" listings the default branch always
            // leaves the type as File.
            FTPItemType ftpItemType = FTPItemType.File;            
            if(currentFtpItemFormat != null)
            {                    
                switch(currentFtpItemFormat.patternType)
                {
                    case "unix":
                        if(text == "d")
                            ftpItemType = FTPItemType.Directory;
                        else if (text == "l")
                            ftpItemType = FTPItemType.Link;
                        else
                            ftpItemType = FTPItemType.File;
                        break;
                    default:
                        break;
                }
            }
            return ftpItemType;
        }        
        /// <summary>
        /// Indique si le text correspond au mask
        /// </summary>
        /// <param name="text">Texte</param>
        /// <param name="mask">Mask avec joker (*)</param>
        /// <returns>booléen</returns>
        private bool MatchMask(string text, string mask)
            {
            // Only dots are escaped; '*' becomes ".*", and every other character passes through as
            // regex syntax. For example, "*.txt" gives "^.*\.txt$". An empty mask gives "^$",
            // which matches only empty text.
            string pattern = System.Text.RegularExpressions.Regex.Replace(mask, @"\.", @"\.");
            pattern = @"^" + System.Text.RegularExpressions.Regex.Replace(pattern, @"\*", ".*") + @"$";
            return System.Text.RegularExpressions.Regex.IsMatch(text, pattern);
            }
        /// <summary>
        /// Recupère les correspondances de format d'après les patterns
        /// </summary>
        /// <param name="text">Texte</param>
        /// <returns></returns>
        private System.Text.RegularExpressions.MatchCollection GetMatchingFormat(string text)
        {
            // When no format matches, the empty collection from the last pattern tried is
            // returned, not null. ParseListInformations relies on this when it reads Count.
            System.Text.RegularExpressions.MatchCollection lstMatchingFiles = null;;
            currentFtpItemFormat = null;
            // Formats are tried in list order, and the first pattern that matches anywhere in the
            // text wins. Reordering ftpItemFormats changes which columns land in the size and
            // timestamp groups.
            foreach(FtpItemFormat ftpItemFormat in ftpItemFormats)
            {
                lstMatchingFiles = System.Text.RegularExpressions.Regex.Matches(text, ftpItemFormat.patternInformations, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if(lstMatchingFiles.Count > 0)
                {
                    // GetFileType reads this afterwards, so a format must be matched before any
                    // type is resolved.
                    currentFtpItemFormat = ftpItemFormat;
                    break;
                }
            }
            return lstMatchingFiles;
        }
        private System.Text.RegularExpressions.Match GetItemMatchingFormat(string text)
        {
            // When nothing matches, the failed Match from the last pattern is returned, so callers
            // must check Success.
            System.Text.RegularExpressions.Match matchFormat = null;
            currentFtpItemFormat = null;
            foreach (FtpItemFormat ftpItemFormat in ftpItemFormats)
            {
                matchFormat = System.Text.RegularExpressions.Regex.Match(text, ftpItemFormat.patternInformations, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (matchFormat.Success)
                {
                    currentFtpItemFormat = ftpItemFormat;
                    break;
                }
            }
            return matchFormat;
        }
        /// <summary>
        /// Recupère la liste des fichiers depuis les informations issues du serveur FTP
        /// </summary>
        /// <param name="text">Texte des informations</param>
        /// <returns>List&lt;FTPItem&gt;</returns>
        private List<FTPItem> ParseListInformations(string directory, string text)
        {
            List<FTPItem> FilesList = new List<FTPItem>();
            
            System.Text.RegularExpressions.MatchCollection lstMatchingFiles = GetMatchingFormat(text);
            if (lstMatchingFiles.Count > 0)
            {
                foreach (System.Text.RegularExpressions.Match file in lstMatchingFiles)
                {
                    string type = file.Groups["type"].Value;
                    string rights = file.Groups["rights"].Value;
                    string name = file.Groups["name"].Value;
                    // Convert.ToDateTime throws FormatException on a timestamp it cannot parse.
                    // That is not a WebException, so it leaves List2 without going through the
                    // status update.
                    DateTime timestamp = Convert.ToDateTime(file.Groups["timestamp"].Value);
                    long size = file.Groups["size"].Success ? Convert.ToInt64(file.Groups["size"].Value) : 0;

                    FTPItemType itemType = GetFileType(type);
                    FTPItem ftpItem = new FTPItem(itemType, this.host, directory, name, timestamp, size);
                    FilesList.Add(ftpItem);
                }
            }
            return FilesList;
        }

        private FTPItem ParseItemInformations(string directory, string text)
        {
            FTPItem ftpItem = null;
            System.Text.RegularExpressions.Match file = GetItemMatchingFormat(text);
            if (file != null && file.Success)
            {
                string type = file.Groups["type"].Value;
                string rights = file.Groups["rights"].Value;
                string name = file.Groups["name"].Value;
                DateTime timestamp = DateTime.Now;
                // Unlike ParseListInformations, an unparsable timestamp falls back to the current
                // time instead of throwing.
                if (!DateTime.TryParse(file.Groups["timestamp"].Value, out timestamp))
                    timestamp = DateTime.Now;
                long size = file.Groups["size"].Success ? Convert.ToInt64(file.Groups["size"].Value) : 0;

                FTPItemType itemType = GetFileType(type);
                ftpItem = new FTPItem(itemType, this.host, directory, name, timestamp, size);
            }
            return ftpItem;
        }
        /// <summary>
        /// Crée la requête FTP vers le serveur
        /// </summary>
        /// <param name="uri">URI interrogée</param>
        /// <param name="method">Méthode commande FTP</param>
        /// <returns></returns>
        private System.Net.FtpWebRequest CreateRequest(string uri, string method)
        {
            //Build URI
            UriBuilder uriBuilder = new UriBuilder(uri);
            uriBuilder.Port = port;
            uriBuilder.Scheme = "ftp";
            
            //create request
            System.Net.FtpWebRequest ftpRequest = (System.Net.FtpWebRequest)(System.Net.FtpWebRequest.Create(uriBuilder.Uri));
            
            //initialize request option
            ftpRequest.Method = method;
            ftpRequest.EnableSsl = useSSL;
            ftpRequest.Timeout = timeout;
            ftpRequest.KeepAlive = keepAlive;
            ftpRequest.UseBinary = useBinary;
            ftpRequest.UsePassive = usePassive;            
            // Credentials are attached only when isSecured is true. The host-only and
            // host-and-port constructors clear it, so their requests carry none.
            if (isSecured)
                ftpRequest.Credentials = new System.Net.NetworkCredential(user, password);
            if(proxy != null)
                ftpRequest.Proxy = proxy.CreateWebProxy();
            
            return ftpRequest;
        }
        #endregion PrivateMethods

        #region Methods
        /// <summary>
        /// Indique si le fichier sur le serveur FTP est présent
        /// </summary>
        /// <param name="directory">Repertoire sur le serveur</param>
        /// <param name="mask">Masque du fichier (joker *)</param>
        /// <returns>Booléen</returns>
        public bool Exists(string directory, string mask)
        {
            // True as soon as one entry of type File matches the mask. Directories and links with
            // a matching name do not count.
            return this.List(directory, mask, FTPOptions.File).Count > 0;
        }
        /// <summary>
        /// Indique si le fichier sur le serveur FTP est présent
        /// </summary>
        /// <param name="directory">Repertoire sur le serveur</param>
        /// <param name="mask">Masque du fichier (joker *)</param>
        /// <returns>Booléen</returns>
        public bool Exists2(string directory, string mask)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.Net.FtpWebResponse ftpResponse = null;            
            bool Exist = false;
            try
            {                               
                //Set URI                        
                string uri = host + "/" + directory + "/" + mask;
                // Asks for the file's modification time. A reply means the file exists; a missing
                // file (550) gives false, any other failure is raised as an exception.
                ftpRequest = CreateRequest(uri, System.Net.WebRequestMethods.Ftp.GetDateTimestamp); //fichier?
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();                
                
                Exist = true;
                SetStatus(ftpResponse);
            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                if (returnStatusCode != System.Net.FtpStatusCode.ActionNotTakenFileUnavailable)
                    throw new Exception(returnMessage); 
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
            }        
            return Exist;
        }
        /// <summary>
        /// Indique si le fichier sur le serveur FTP est présent
        /// </summary>
        /// <param name="remoteFileName">Nom du fichier</param>
        /// <returns>Booléen</returns>
        public bool Exists(string remoteFileName)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.Net.FtpWebResponse ftpResponse = null;
            bool Exist = false; 
            try
            {
                string uri = host + "/" + remoteFileName;
                // Same check as Exists2, but on a full path relative to the host root.
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.GetDateTimestamp); //fichier?                  
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                
                Exist = true;
                SetStatus(ftpResponse);
            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                if (returnStatusCode != System.Net.FtpStatusCode.ActionNotTakenFileUnavailable)
                    throw new Exception(returnMessage);
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
            }        
            return Exist;
        }       
        /// <summary>
        /// Envoi un fichier local vers le serveur FTP
        /// </summary>
        /// <param name="localFileName">Nom du fichier local à envoyer</param>
        /// <param name="remoteFileName">Nom du fichier distant après recupération</param>
        /// <param name="overwrite">Surchage du fichier distant si existant</param>
        public void UploadFile(string localFileName, string remoteFileName, bool overwrite)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;
            
            System.IO.FileStream file = null;                        
            try
            {
                /* Check if overwrite allowed */
                if (!overwrite)
                {
                    // Listed names never contain '/', so the name is looked for as a mask in the
                    // listing of its own folder.
                    string remoteFile = remoteFileName.TrimStart('/');
                    int slash = remoteFile.LastIndexOf('/');
                    if (Exists(slash < 0 ? "" : remoteFile.Substring(0, slash), remoteFile.Substring(slash + 1)))
                        throw new Exception(resMgr.GetRessource("Exceptions.IO.FileAlreadyExists"));

                }

                /* Build Full URI */
                string uri = scheme + host + "/" + remoteFileName;

                /* Create request object with URI */
                ftpRequest = CreateRequest(uri, System.Net.WebRequestMethods.Ftp.UploadFile);

                /* Open local file to send */
                file = new System.IO.FileStream(localFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                /* Get stream to write request send data */
                ftpStream = ftpRequest.GetRequestStream();

                /* Read File stream and write to ftpStream */
                byte[] buffer = new byte[1024];
                // Copies in 1024-byte chunks. Read returns 0 only at end of file, which ends the
                // loop.
                int readContentLength = file.Read(buffer, 0, buffer.Length);
                while (readContentLength != 0)
                {
                    ftpStream.Write(buffer, 0, readContentLength);
                    readContentLength = file.Read(buffer, 0, buffer.Length);
                }

                /* Close ftp stream */
                ftpStream.Close();

                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {                
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            catch (Exception ex)
            {                
                // Non-network failures, such as an existing remote file or a missing local one,
                // also set the status to -1, so IsSuccess is false afterwards.
                returnCode = -1;
                returnMessage = ex.Message;
                returnStatusCode = System.Net.FtpStatusCode.Undefined;
                throw new Exception(returnMessage);
            }
            finally
            {
                if (file != null) file.Close();
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }
        }
        /// <summary>
        /// Recupère un fichier distant vers un fichier local
        /// </summary>
        /// <param name="remoteFileName">Nom du fichier distant</param>
        /// <param name="localFileName">Nom du fichier local</param>
        /// <param name="overwrite">Surchage si existant</param>
        public void DownloadFile(string remoteFileName, string localFileName, bool overwrite)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpStream = null;
            System.IO.FileStream file = null;
            try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + remoteFileName;

                /* Create request object with URI */
                ftpRequest = CreateRequest(uri, System.Net.WebRequestMethods.Ftp.DownloadFile);

                /* Get response to receive data */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();

                /* Create local file strem to write received data to */
                if (overwrite)
                    file = new System.IO.FileStream(localFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                else
                    file = new System.IO.FileStream(localFileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);

                /* Read ftp stream and write to local file stream */
                byte[] buffer = new byte[1024];
                // Reads until the server closes the data stream. Read returns 0 only at the end.
                int readContentLength = ftpStream.Read(buffer, 0, buffer.Length);
                while (readContentLength != 0)
                {
                    file.Write(buffer, 0, readContentLength);
                    readContentLength = ftpStream.Read(buffer, 0, buffer.Length);
                }
                SetStatus(ftpResponse);
            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                // Closing the local file first makes sure its data is written even if closing the
                // network side fails.
                if (file != null) file.Close();
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }
        }
        /// <summary>
        /// Recupère la liste des fichiers dans un répertoire
        /// </summary>
        /// <param name="remoteDirectory">Répertoire distant interrogé</param>
        /// <param name="remoteFileMask">Masque du fichier</param>
        /// <param name="options">Option pour la liste (inclure les sous-dossiers)</param>
        /// <returns>List&lt;FTPItem&gt;</returns>
        public List<FTPItem> List(string remoteDirectory, string remoteFileMask, FTPOptions options)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpStream = null;
            List<FTPItem> FilesList = new List<FTPItem>();
            System.IO.StreamReader reader = null;
            try
            {
                /* Build Full URI */
                string uri = host + "/" + remoteDirectory ;

                /* Create request object with URI */
                ftpRequest = CreateRequest(uri, System.Net.WebRequestMethods.Ftp.ListDirectoryDetails);

                /* Get response to list data */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                // The listing is decoded as UTF-8, so names in another encoding may come out with
                // replacement characters.
                ftpStream = ftpResponse.GetResponseStream();

                /* Create a reader to read the Ftp stream */
                reader = new System.IO.StreamReader(ftpStream, System.Text.Encoding.UTF8);
                string line = string.Empty;

                /* Read Entire Listing */
                string rawListing = reader.ReadToEnd();
                // The whole listing is read and the response closed before any parsing. The
                // recursive List calls below then open their own requests without this one still
                // being held open.
                if (reader != null) reader.Close();
                if (ftpResponse != null) ftpResponse.Close();

                /* Read each listing item */
                System.IO.StringReader stringReader = new System.IO.StringReader(rawListing);
                FTPItem ftpItem = null;
                while ((line = stringReader.ReadLine()) != null)
                {                    
                    ftpItem = ParseItemInformations(remoteDirectory, line);

                    // add file to FilesList if match mask then
                    if (ftpItem != null && ftpItem.Name != "." && ftpItem.Name != "..")
                    {                        
                        if (MatchMask(ftpItem.Name, remoteFileMask))
                        {
                            // Because of the else-if chain, an item is added at most once, and
                            // only when its type is among the requested option flags.
                            if ((options & FTPOptions.File) == FTPOptions.File && ftpItem.Type == FTPItemType.File)
                            {
                                FilesList.Add(ftpItem);
                            }
                            else if ((options & FTPOptions.Directory) == FTPOptions.Directory && ftpItem.Type == FTPItemType.Directory)
                            {
                                FilesList.Add(ftpItem);
                            }
                            else if ((options & FTPOptions.Link) == FTPOptions.Link && ftpItem.Type == FTPItemType.Link)
                            {
                                FilesList.Add(ftpItem);
                            }
                        }

                        // Recursion does not depend on the mask: subdirectories are entered even
                        // when their own names do not match it. A directory that matches is added
                        // and also entered.
                        if ((options & FTPOptions.IncludeSubDirectory) == FTPOptions.IncludeSubDirectory && ftpItem.Type == FTPItemType.Directory)
                        {
                            // The child path is built by plain concatenation. DirectoryName and
                            // FullName on FTPItem collapse the doubled slashes this can produce.
                            List<FTPItem> subItems = List(remoteDirectory + "/" + ftpItem.Name, remoteFileMask, options);
                            if (subItems.Count > 0)
                                FilesList.AddRange(subItems);
                        }
                    }                    
                }
                // Nested List calls overwrite the shared status fields, so this restores the
                // status of the top-level listing. The response is already closed here; only the
                // properties stored on the object are read.
                SetStatus(ftpResponse);
                                               
            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }            
               
            return FilesList;
        }
        /// <summary>
        /// Recupère la liste des fichiers dans un répertoire
        /// </summary>
        /// <param name="remoteDirectory">Répertoire distant interrogé</param>
        /// <param name="remoteFileMask">Masque du fichier</param>
        /// <param name="options">Option pour la liste (inclure les sous-dossiers)</param>
        /// <returns>List&lt;FTPItem&gt;</returns>
        public List<FTPItem> List2(string remoteDirectory, string remoteFileMask, FTPOptions options)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpStream = null;
            List<FTPItem> files = null;
            System.IO.StreamReader reader = null;
            try
            {
                /* Build Full URI */
                string uri = host + "/" + remoteDirectory + "/" + remoteFileMask;

                /* Create request object with URI */
                ftpRequest = CreateRequest(uri, System.Net.WebRequestMethods.Ftp.ListDirectoryDetails);

                /* Get response to list data */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();

                /* Create a reader to read the Ftp stream */
                reader = new System.IO.StreamReader(ftpStream, System.Text.Encoding.UTF8);
                /* Read Entire Listing */
                string rawListing = reader.ReadToEnd();
                /* analyse Info FTP and get files list infos */
                files = ParseListInformations(remoteDirectory, rawListing);

                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }            
            // Stays null if an exception other than WebException escapes before parsing finishes.
            return files;
        }
        /// <summary>
        /// Ajoute du contenus à la fin d'un fichier distant
        /// </summary>
        /// <param name="remoteFileName">Fichier distant</param>
        /// <param name="content">Contenu à ajouter au fichier</param>
        /// <param name="overwrite">Surchage la destination si fichier existant</param>
        public void AppendFile(string remoteFileName, string content, bool overwrite)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;
        
           try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + remoteFileName;

                /* Create request object with URI */
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.AppendFile);

                /* Get stream to write request send data */
                ftpStream = ftpRequest.GetRequestStream();

                /* Get Content */
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(content);
                ftpRequest.ContentLength = buffer.Length;
                ftpStream.Write(buffer, 0, buffer.Length);               

                /* Close ftp stream */
                ftpStream.Close();

                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();             
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {                
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            } 
        }
        /// <summary>
        /// Supprime un fichier distant
        /// </summary>
        /// <param name="remoteFileName">Fichier à supprimer</param>
        public void DeleteFile(string remoteFileName)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;

            try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + remoteFileName;

                /* Create request object with URI */
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.DeleteFile);                

                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }             
        }
        /// <summary>
        /// Créer un répertoire distant sur le serveur FTP
        /// </summary>
        /// <param name="directory">Répertoire à créer</param>
        /// <returns>booléen</returns>
        public bool MakeDirectory(string directory)
        {
            string path = string.Empty;
            // Splits the path into its segments, so "/a/b/c/" and "a/b/c" both give a, b, c.
            // Leading, trailing and doubled slashes produce no empty segments.
            System.Text.RegularExpressions.MatchCollection dirRegex = System.Text.RegularExpressions.Regex.Matches(directory, @"/?(?<Directory>[^/]+)/?");
            foreach (System.Text.RegularExpressions.Match dir in dirRegex)
            {
                // Builds the path up one level at a time ("a/", then "a/b/", then "a/b/c/"), so
                // each parent is requested before its child.
                path += dir.Groups["Directory"].Value + "/";
                MakeDirectoryInternal(path);
            }

            // The result depends only on the status left by the last MakeDirectoryInternal call,
            // which is the deepest segment. An empty path makes no call, so the result comes from
            // whatever status the previous command left behind.
            if ((returnStatusCode != System.Net.FtpStatusCode.PathnameCreated) && (returnStatusCode != System.Net.FtpStatusCode.PathnameCreated))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Créer un répertoire distant sur le serveur FTP
        /// </summary>
        /// <param name="remoteDirectory">Répertoire à créer</param>
        private void MakeDirectoryInternal(string remoteDirectory)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;

            try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + remoteDirectory;

                /* Create request object with URI */
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.MakeDirectory);

                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                // This does not rethrow, unlike the other commands. A parent that already exists
                // then does not stop MakeDirectory from going on to the next level; the failure
                // stays only in ReturnCode and ReturnMessage.
                SetStatus((System.Net.FtpWebResponse)webEx.Response);                
            }
            finally
            {
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }             
        }
        /// <summary>
        /// Supprime un répertoire distant sur le serveur FTP
        /// </summary>
        /// <param name="remoteDirectory">Répertoire à supprimer</param>
        public void DeleteDirectory(string remoteDirectory)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;

            try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + remoteDirectory;

                /* Create request object with URI */
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.RemoveDirectory);

                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }             
        }       
        /// <summary>
        /// Renomme un fichier ou un répertoire distant sur le serveur FTP
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="target">Cible</param>
        public void Rename(string source, string target)
        {
            System.Net.FtpWebRequest ftpRequest = null;
            System.IO.Stream ftpStream = null;
            System.Net.FtpWebResponse ftpResponse = null;
            System.IO.Stream ftpResponseStream = null;

            try
            {
                /* Build Full URI */
                string uri = scheme + host + "/" + source;

                /* Create request object with URI */
                ftpRequest = this.CreateRequest(uri, System.Net.WebRequestMethods.Ftp.Rename);
                // The new name is sent as given, with no host or scheme added.
                ftpRequest.RenameTo = target;
                /* GetResponse */
                ftpResponse = (System.Net.FtpWebResponse)ftpRequest.GetResponse();
                ftpResponseStream = ftpResponse.GetResponseStream();
                SetStatus(ftpResponse);

            }
            catch (System.Net.WebException webEx)
            {
                SetStatus((System.Net.FtpWebResponse)webEx.Response);
                throw new Exception(returnMessage);
            }
            finally
            {
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponseStream != null) ftpResponseStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
            }             
        }
        #endregion Methods

        #region Internal Classes
        /// <summary>
        /// Pairs a listing regex with its family ("unix" or "dos"). GetFileType reads the family to
        /// decide how the type group is interpreted.
        /// </summary>
        class FtpItemFormat
        {
            public string patternInformations;
            public string patternType;
            
            /// <summary>
            /// The pattern must define the named groups type, name, timestamp and size, because the
            /// parsers read all of them.
            /// </summary>
            public FtpItemFormat(string patternInformations, string patternType)
            {
                this.patternInformations = patternInformations;
                this.patternType = patternType;
            }
        }        
        #endregion Internal Classes
    }

}
