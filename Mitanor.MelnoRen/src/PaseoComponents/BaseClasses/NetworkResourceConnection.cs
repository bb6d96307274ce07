using System;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
    /// <summary>
    /// Réprésente une connexion à une ressource distante
    /// </summary>
    public class NetworkResourceConnection : IPaseoConnection
    {
        #region Private members
        /// <summary>
        /// Url de la ressource distante
        /// </summary>
        private string url;
        /// <summary>
        /// Utilisateur pour la connexion à la ressource distante
        /// </summary>
        private UserConnection user;
        #endregion
        #region Public & Protected members
        /// <summary>
        /// Obtient ou définit l'url de la ressource distante
        /// </summary>
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        /// <summary>
        /// Obtient ou définit l'utilisateur pour la connexion à la ressource distante
        /// </summary>
        public UserConnection User
        {
            // User is null after the parameterless or url-only constructor.
            get { return this.user; }
            set { this.user = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructeur à vide
        /// </summary>
        public NetworkResourceConnection()
            : this(string.Empty, null)
        { }
        /// <summary>
        /// Constructeur avec url
        /// </summary>
        /// <param name="url">Url de la ressource distante</param>
        public NetworkResourceConnection(string url)
            : this(url, null)
        { }
        /// <summary>
        /// Constructeur avec url et utilisateur
        /// </summary>
        /// <param name="url">Url de la ressource distante</param>
        /// <param name="user">Utilisateur connecté à la ressource distante</param>
        public NetworkResourceConnection(string url, UserConnection user)
        {
            // Both values are stored as given, with no checks. The shorter constructors pass an
            // empty url and a null user, and a null url is kept as null.
            this.url = url;
            this.user = user;
        }
        #endregion

        #region IPaseoConnection Membres

        public void Connect()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Disconnect()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsConnected()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
