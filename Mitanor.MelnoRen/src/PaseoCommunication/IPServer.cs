/*
 * Runs a TCP listener that reads each connection's whole stream as text, deserializes it into a
 * PaseoCommand and hands it to subscribers. Start launches Listen on its own thread. Listen loops,
 * posting one BeginAccept at a time and blocking on connectionWait until OnClientCall signals that
 * the accept was picked up, so reading one client can overlap with accepting the next.
 * OnClientCall raises OnSecurityCheckRequest synchronously, then starts a new thread that raises
 * OnIncomingCommand. Stop clears the listening flag and closes the socket, which completes the
 * pending accept and lets the loop exit.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

using System.Threading;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.PaseoCommunication
{
    /// <summary>
    /// IP Server
    /// </summary>
    public class IPServer : Mitanor.MelnoRen.PaseoCommunication.IPBaseSocket, IServiceControl
    {
        #region [Cosntantes]
        /// <summary>
        /// Nombre maximum de connexions autorisées
        /// </summary>
        public const int MAX_CONNECTIONS = 64;
        /// <summary>
        /// Taille maximale du buffer réseau
        /// </summary>
        public const int DEFAULT_BUFFER_SIZE = 8192;
        #endregion

        #region [Members]
        /// <summary>
        /// IP Command event
        /// </summary>
        public event IncomingCommandEventHandler OnIncomingCommand;

        /// <summary>
        /// IP Cross-Check event
        /// </summary>
        public event SecurityCheckEventHandler OnSecurityCheckRequest;

        /// <summary>
        /// Etat en cours du serveur
        /// </summary>
        private bool listening;
        /// <summary>
        /// Synchronisation de connexion 
        /// </summary>
        public ManualResetEvent connectionWait = new ManualResetEvent(false);
        /// <summary>
        /// Synchronisation de lecture 
        /// </summary>
        public ManualResetEvent receiveWait = new ManualResetEvent(false);
        #endregion

        #region [Constructor]
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public IPServer() :
            this((UInt16)0)
        { }

        /// <summary>
        /// Constructeur avec valorisation de port
        /// </summary>
        /// <param name="Port">Port du serveur</param>
        public IPServer(UInt16 Port):base(Port)
        { 
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Recherche de l'adresse IP local
        /// </summary>
        /// <returns>Adresse IP</returns>
        public string GetFirstLocalIPAdress()
        {
            ArrayList ips = NetworkTools.GetIPAdressList();
            // With zero or one entry the loopback text is returned. With two or more, the second
            // entry (index 1) is chosen, never the first.
            if (ips.Count > 1)
                return ips[1].ToString();
            else
                return @"127.0.0.1";
        }

        /// <summary>
        /// Initialiser la socket d'écoute
        /// </summary>
        public void Initialize()
        {
            // Port 0 lets the operating system pick a free port; Initialize(int) reads the chosen
            // number back once the socket is bound.
            Initialize(0);
        }

        /// <summary>
        /// Initialiser la socket d'écoute sur un port
        /// </summary>
        public void Initialize(int port)
        {
            // Any earlier socket is closed before being replaced, so a repeated Initialize
            // releases the previous binding.
            if (socket != null)
                socket.Close();

            // Allocation d'une nouvelle socket
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Keep-alive is requested on the listening socket before it is bound.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

            // The product edition read through RegistryManager decides the bind address. Every
            // edition except Community listens on all interfaces; Community binds to loopback
            // only, so its clients must be on the same machine.
            RegistryManager oRegistryManager = new RegistryManager();
            // Etablissement de la connexion
            IPEndPoint ip;
            // Version serveur
            if (oRegistryManager.ProductEdition != PaseoEditions.Community)
                ip = new IPEndPoint(IPAddress.Any, port);
            // Autres versions
            else
                ip = new IPEndPoint(IPAddress.Loopback, port);
            // Association
            socket.Bind(ip);
            // Copies the port actually bound into the base field. After a request for port 0, Port
            // then reports the number the system assigned.
            base.port = Convert.ToUInt16(((IPEndPoint)socket.LocalEndPoint).Port);
        }

        /// <summary>
        /// Démarrer l'écoute
        /// </summary>
        private void Listen()
        {
            try
            {
                // A socket that is missing or not yet bound is created and bound here on the
                // current Port, so Start also works without a prior Initialize call.
                if (socket == null || !socket.IsBound)
                {
                    Initialize((int)Port);
                }
                // Up to MAX_CONNECTIONS (64) pending connections may queue while none is being
                // accepted.
                socket.Listen(MAX_CONNECTIONS);
				// Set only after Listen succeeds; Stop clears it to end the loop below.
				listening = true;
                Trace.WriteLine(string.Format("# IPServer: Socket START Listening port {0}", Port));
				// Each pass posts one BeginAccept and then blocks. OnClientCall sets
				// connectionWait as its first step, so the next accept is posted while the
				// previous client is still being read.
				while (listening)
                {
					//Rest synchro connexion
					connectionWait.Reset();
                    // Attendre Client
                    socket.BeginAccept(new AsyncCallback(OnClientCall), null);

                    LogInformation(string.Format("# IPServer: {0}{1}", resMgr.GetRessource("Com.Info.SocketReady"), Port.ToString()), NoteType.Information);

                    // Released when OnClientCall runs, which happens either when a client connects
                    // or when Stop closes the socket.
                    connectionWait.WaitOne();
                }
                // Reached only after Stop has cleared listening and the pending callback has
                // released the wait.
                Trace.WriteLine(string.Format("# IPServer: Socket STOP Listening port {0}", Port));
            }
            catch (Exception ex)
            {
                // Failures such as Bind rejecting a port that is already in use are logged here,
                // and the listening thread then ends.
                LogInformation(string.Format("# IPServer: Socket Error Message : {0}", ex.Message), NoteType.Error);
            }
        }
        #endregion

        #region Callbacks

		/// <summary>
		/// Méthode d'écoute des données réseaux descendantes
		/// avec gestion du buffer
		/// </summary>
		/// <param name="result">Appel asynchrone</param>
        private void OnClientCall(IAsyncResult result)
        {
            // Declared outside the try so that finally can close the accepted socket on every
            // path.
            Socket sp = null;
            try
            {
				// Commande reçu
                PaseoCommand command = null;
                // Spécifier l'événement
                connectionWait.Set();

				//Traitement de la connexion
				sp = socket.EndAccept(result);
                Trace.WriteLine("# IPServer: IncomingConnection");
                LogInformation(string.Format(resMgr.GetRessource("Com.Info.IncomingConnection"), DateTime.Now), NoteType.Information);
                
                // SW - Canalisation de socket vers données (lecture/écriture)
                Stream sockIn = new NetworkStream(sp);
                // Text is decoded with Encoding.Default, the same encoding IPClient.Send writes
                // with; changing one side alone would garble non-ASCII characters.
                StreamReader input = new StreamReader(sockIn, Encoding.Default);
                
                // ReadToEnd returns only once the client closes its side. Each connection
                // therefore carries exactly one command, and a client that keeps the connection
                // open holds this callback.
                string strCommand = input.ReadToEnd();

                // Fermer les canalisations de données
                input.Close();
                // Closes only the stream; the accepted socket itself is closed in finally.
                sockIn.Close();

                // Désérialisation de la commande
                command = (PaseoCommand)SerializationTools.XmlToObject(strCommand);

                // The cast above throws InvalidCastException if XmlToObject returns another type,
                // and that lands in the general catch. A null result is only traced, and the
                // security event below still runs with a null command.
                if(command != null)
                    Trace.WriteLine("# IPServer: PaseoCommand deserialized SUCCESS!");
                else
                    Trace.WriteLine("# IPServer: PaseoCommand deserialized FAILED!");
                
                // Lancer événement d'autorisation de connexion IP
                if (OnSecurityCheckRequest != null)
                {
                    // Handlers receive the remote address as text plus the possibly null command.
                    // They run synchronously on this callback thread, before the command is
                    // dispatched.
                    SecurityCheckEventArgs args = new SecurityCheckEventArgs(((IPEndPoint)sp.RemoteEndPoint).Address.ToString(), command);
                    OnSecurityCheckRequest(this, args);
                }

                // Mise à jour du scénario planning
                if (command != null)
                    command.Scenario.UpdateObservers();

                // Lancer la commande si elle n'est pas nulle
                if (command != null)
                {
                    // The command runs on a new thread, so a slow OnIncomingCommand handler holds
                    // neither this callback nor the client socket, which finally closes right
                    // after Start.
                    Thread t = new Thread(new ParameterizedThreadStart(TriggerIncomingCommand));
                    t.Start(command);
                }
            }
            catch (ObjectDisposedException odEx)
            {
                // Closing the listening socket in Stop completes the pending accept, and EndAccept
                // then throws ObjectDisposedException. connectionWait was already set at the top
                // of the try, so Listen can see listening false and exit.
                Trace.WriteLine("# IPServer: OnClientCall breaked beacause socket was disposed");
                Console.WriteLine(odEx.Message);
            }
            catch (Exception ex)
            {
                // Other failures land here, such as a read error, a cast failure, or a null
                // Scenario on the command.
                LogInformation(string.Format("# IPServer: OnClientCall Message : {0}", ex.Message), NoteType.Error);
                // Releases the accept loop again only while the server is still running.
                if (listening)
                    connectionWait.Set();
            }
            finally
            {
                // Closes the client connection on every path, including after a failed read or
                // deserialization.
                if (sp != null)
                    sp.Close();
            }
        }

        /// <summary>
        /// Méthode de fin d'acceptation asynchrone d'une connexion
        /// </summary>
		/// <param name="result">Appel asynchrone</param>
        private void OnEndAccept(IAsyncResult result)
        {
            //Récupérer le socket
            Socket sp = (Socket)result.AsyncState;
			//Fin de l'acceptation
            sp.EndAccept(result);
        }

        /// <summary>
        /// Déclenchement de la réception d'une commande distante
        /// </summary>
        /// <param name="command">Commande reçue</param>
        private void TriggerIncomingCommand(object command)
        {
            // Runs on the thread started by OnClientCall. The event is checked at call time, so a
            // handler attached after the command arrived still receives it.
            if (OnIncomingCommand != null)
            {
                Trace.WriteLine("# IPServer: TriggerIncomingCommand triggered");
                // The as cast yields null for anything but a PaseoCommand, though OnClientCall
                // only passes non-null commands. Handlers receive null as sender, not this server.
                PaseoCommand c = command as PaseoCommand;
                // Exécution de la commande
                OnIncomingCommand(null, new IncomingCommandEventArgs(c));
            }
            else
            {
                Trace.WriteLine("# IPServer: IncomingCommand event has no handler");
            }
        }
        #endregion

        #region [ Public Methods ]
        /// <summary>
        /// Démarrer le serveur
        /// </summary>
        public void Start()
        {
            // Listen blocks in its accept loop, so it gets its own thread and Start returns at
            // once.
            Thread listenThread = new Thread(new ThreadStart(Listen));
            // Port is read before Listen binds. A server built with the default constructor and
            // never initialized is therefore named IPServer0.
            listenThread.Name = string.Format("IPServer{0}", Port);
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // Stop ends the loop.
            listenThread.Start();
        }

        /// <summary>
        /// Arrêt du serveur
        /// </summary>
        public void Stop()
        {
            try
            {
                if (socket != null)
                {
                    if(socket.Connected)
                        socket.Shutdown( SocketShutdown.Both);
                    // Cleared before Close, so that when closing wakes the loop through
                    // OnClientCall, the loop finds listening false.
                    listening = false;
                    // Closing completes the pending BeginAccept, which is what releases the Listen
                    // loop.
                    socket.Close();
                    Trace.WriteLine("# IPServer: Socket closed");
                }
            }
            catch (SocketException sEx)
            {
                // Only SocketException is caught; other exceptions from Shutdown or Close reach
                // the caller.
                LogInformation(sEx.Message, NoteType.Error);
            }
        }
        #endregion

        #region Implementation of IServiceControl
        /// <summary>
        /// Arrêt du service
        /// </summary>
        public void ShutDown()
        {
            // Service shutdown maps straight to Stop, so the same flag-then-close order applies.
            Stop();
        }
        #endregion
    }
}
