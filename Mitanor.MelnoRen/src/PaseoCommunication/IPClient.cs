using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

using Mitanor.MelnoRen.Events;

namespace Mitanor.MelnoRen.PaseoCommunication
{
    /// <summary>
    /// IP Socket Base
    /// </summary>
    public abstract class IPBaseSocket
    {
        #region [Members]
        /// <summary>
        /// Log information event
        /// </summary>
        public event DisplayInformationEventHandler OnDisplayInformation;
        /// <summary>
        /// IP Socket
        /// </summary>
        protected Socket socket;
        /// <summary>
        /// Port socket
        /// </summary>
        protected UInt16 port;
        /// <summary>
        /// PaseoObjects ressources manager
        /// </summary>
        protected Ressources.PaseoRessourcesManager resMgr;
        #endregion

        #region [Accessors]
        /// <summary>
        /// Read-only port value accessor
        /// </summary>
        public UInt16 Port { get { return port; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="port">Port de communication</param>
        public IPBaseSocket(UInt16 port)
        {
            resMgr = new MelnoRen.Ressources.PaseoRessourcesManager();
            this.port = port;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Libération OnLogInformation
        /// </summary>
        /// <param name="logMessage">The message to send by event</param>
        /// <param name="type">The type of note-information</param>
        protected void LogInformation(string logMessage, PaseoObjects.NoteType type)
        {
            if (OnDisplayInformation != null)
            {
                PaseoObjects.LogMedia[] medias = new PaseoObjects.LogMedia[2];
                medias[0] = PaseoObjects.LogMedia.Console;
                OnDisplayInformation(this, new Mitanor.MelnoRen.Events.DisplayInformationEventArgs(logMessage, type, medias));
            }
            else
            {
                Console.BackgroundColor = ConsoleColor.DarkGreen;
#if (!COMPACT_FRAMEWORK)
                Console.ForegroundColor = ConsoleColor.White;
#endif
                System.Diagnostics.Trace.WriteLine(string.Format("({0}) - {1}", DateTime.Now, logMessage));
                Console.ResetColor();
            }
        }
        #endregion
    }

    /// <summary>
    /// IP Client
    /// </summary>
    public class IPClient : IPBaseSocket
    {
        #region [ Members ]
        /// <summary>
        /// IP EndPoint de destination du message
        /// </summary>
        private EndPoint target;

        /// <summary>
        /// Synchronisation de tâche
        /// </summary>
        public ManualResetEvent stepDone = new ManualResetEvent(false);
        #endregion

        #region [ Accessors ]
        /// <summary>
        /// Read-only IsConnected value accessor
        /// </summary>
        public bool IsConnected { get { return socket.Connected; } }
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public IPClient()
            : this(System.Net.IPAddress.Parse("127.0.0.1"), (UInt16)0)
        { }

        /// <summary>
        /// Constructeur avec valorisation de l'adresse IP et du port sous format string
        /// </summary>
        /// <param name="ipAdress">Adresse IP</param>
        /// <param name="port">Port de communication</param>
        public IPClient(string ipAdress, UInt16 port)
            : this(System.Net.IPAddress.Parse(ipAdress), port)
        { }

        /// <summary>
        /// Constructeur avec valorisation de l'adresse IP et du port
        /// </summary>
        /// <param name="ip">Adresse IP</param>
        /// <param name="port">Port de communication</param>
        public IPClient(System.Net.IPAddress ip, UInt16 port)
            : this(new IPEndPoint(ip, port))
        { }

        /// <summary>
        /// Constructeur avec valorisation du point de communication
        /// </summary>
        /// <param name="endPoint">Point de communication</param>
        public IPClient(System.Net.IPEndPoint endPoint)
            : base(Convert.ToUInt16(endPoint.Port))
        {
            // Endpoint
            this.target = endPoint;
            // Initialisation
            Initialize();
        }
        #endregion

        #region [ Private Methods ]
        /// <summary>
        /// Demande de déconnexion asynchrone
        /// </summary>
        public void Disconnect()
        {
            socket.BeginDisconnect(false, new AsyncCallback(OnDisconnect), socket);
        }

        /// <summary>
        /// Démarrer la connexion au serveur
        /// </summary>
        private void Connect()
        {
            try
            {
                if (target != null)
                {
                    // Autoriser l'acès à la socket
                    socket.BeginConnect(target, new AsyncCallback(OnConnect), null);
                }
            }
            catch (Exception ex)
            {
                LogInformation(string.Format("#IP Client : Connection Exception = {0}", ex.Message), PaseoObjects.NoteType.Error);
                stepDone.Set();
            }
        }

        /// <summary>
        /// Initialisation de la socket
        /// </summary>
        private void Initialize()
        {
            if (socket != null)
                socket.Close();
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        /// <summary>
        /// Envoi de données
        /// </summary>
        /// <param name="data">Données au format chaîne</param>
        private void Send(string data)
        {
            try
            {
                // Si il y a des données à transmettre et que la connection est assurée
                if (!string.IsNullOrEmpty(data) && socket.Connected)
                {
                    LogInformation("Démarrage envoi données", PaseoObjects.NoteType.Information);
                    // SW - Canalisation de socket vers données (lecture/écriture)
                    Stream sockOut = new NetworkStream(socket);
                    StreamWriter output = new StreamWriter(sockOut, Encoding.Default);

                    // Envoi du commande
                    output.Write(data);
                    LogInformation(string.Format("* ({0}) Ecriture des données terminée.", DateTime.Now), PaseoObjects.NoteType.Information);

                    // Vider le buffer et le refermer
                    output.Flush();
                    output.Close();
                    // Fermer la canalisation
                    sockOut.Close();

                    // Autoriser l'accès au service
                    stepDone.Set();
                }
            }
            catch (Exception ex)
            {
                LogInformation(string.Format("#IP Client : Send error Message: {0}", ex.Message), PaseoObjects.NoteType.Error);
                stepDone.Set();
            }
        }
        #endregion

        #region [ Public Methods ]
        /// <summary>
        /// Demande d'envoi depuis un objet commande
        /// </summary>
        /// <param name="command">Objet commande à sérialiser et envoyer</param>
        /// <returns>Vrai si l'envoi est correctement réalisé</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SendCommand(PaseoObjects.PaseoCommand command)
        {
            return SendCommand(ToolBox.SerializationTools.ObjectToXml(command));
        }

        /// <summary>
        /// Demande d'envoi d'une chaîne représentant une commande
        /// </summary>
        /// <param name="data">Chaîne représentant une commande</param>
        /// <returns>Vrai si l'envoi est correctement réalisé</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool SendCommand(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                LogInformation("#IP Client : Demande d'envoi d'une chaine vide ou nulle", PaseoObjects.NoteType.Error);
                return false;
            }
            try
            {
                // débloquage 
                stepDone.Reset();
                LogInformation(string.Format("Envoi d'un message de {0} bytes", data.Length), PaseoObjects.NoteType.Information);

                // Tentative de connexion asynchrone
                Connect();

                stepDone.WaitOne();
                
                if (socket.Connected)
                {
                    // Tentative d'envoi données
                    stepDone.Reset();
                    Send(data);
                    stepDone.WaitOne();
                    // Débloquer la synchronisation
                    stepDone.Reset();

                    //Tentative de déconnexion
                    Disconnect();
                    // Attendre la déconnexion
                    stepDone.WaitOne();

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogInformation(string.Format("# IPClient : SendCommand FAILED Message : {0}", ex.Message), PaseoObjects.NoteType.Error);
                return false;
            }
        }
        #endregion

        #region [ Callbacks ]
        /// <summary>
        /// Fin de la connect asynchrone
        /// </summary>
        /// <param name="ar">Résultat asynchrone</param>
        private void OnConnect(IAsyncResult ar)
        {
            try
            {
                socket.EndConnect(ar);
                LogInformation("Client connecté", PaseoObjects.NoteType.Information);
            }
            catch (SocketException e)
            {
                LogInformation(e.Message, PaseoObjects.NoteType.Error);
            }
            finally
            {
                stepDone.Set();
            }
        }

        /// <summary>
        /// Traitement de fermeture de connexion
        /// </summary>
        /// <param name="ar">Résultat asynchrone</param>
        private void OnDisconnect(IAsyncResult ar)
        {
            try
            {
                socket.EndDisconnect(ar);
                LogInformation("Client déconnecté", PaseoObjects.NoteType.Information);
            }
            catch (Exception e)
            {
                LogInformation(e.Message, PaseoObjects.NoteType.Error);
            }
            finally
            {
                Initialize();
                stepDone.Set();
            }
        }

        /// <summary>
        /// Fin de l'envoi
        /// </summary>
        /// <param name="ar">Résultat de l'appel</param>
        private void OnSend(IAsyncResult ar)
        {
                socket.EndSend(ar);
            LogInformation("Données transmises", PaseoObjects.NoteType.Information);
            stepDone.Set();
            LogInformation("Synchro libérée", PaseoObjects.NoteType.Information);
        }
        #endregion
    }
}
