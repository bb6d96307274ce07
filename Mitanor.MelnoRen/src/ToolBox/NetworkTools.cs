/*
 * Static helpers for the local network side of the execution engine: listing this machine's IPv4
 * addresses, reading listen ports from the configuration, building and sending signed PaseoCommand
 * messages, and probing addresses and ports with raw sockets. A system command goes from
 * BuildSystemCommand to SendSystemCommand, which re-signs it, serializes it to XML and hands it to
 * an IPClient aimed at the engine endpoint in the command header. Send failures are traced rather
 * than thrown, while the socket probes turn socket errors into false.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;

using Mitanor.MelnoRen.XML;
using Mitanor.MelnoRen.PaseoCommunication;
using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
	public class NetworkTools
	{
		/// <summary>
		/// Private, so no instance can be created from outside the class.
		/// </summary>
		private NetworkTools()
		{
		}        

		/// <summary>
		/// Gets a list containing all the IP adress of the current machine.
		/// Only IP v4 adresses are included.
		/// The loopback adress is included, and is at index zero.
		/// </summary>
		/// <returns>an ArrayList containing IP adresses</returns>
		public static ArrayList GetIPAdressList()
		{
			return GetIPAdressList(Environment.MachineName);
		}


		public static ArrayList GetIPAdressList(string machineName)
		{
			ArrayList IPList = new ArrayList();
			
			// Gets IP
			IPHostEntry hostIP = Dns.GetHostEntry(machineName);
			IPList.Add("127.0.0.1");


			for(int i=0; i< hostIP.AddressList.Length; i++)
			{
				
				if (hostIP.AddressList[i].AddressFamily==AddressFamily.InterNetwork)
				{					
					IPList.Add(hostIP.AddressList[i].ToString());				
				}
			}

			return IPList;
		}


		public string GetFirstLocalIPAdress()
		{
			ArrayList IPList = GetIPAdressList();
			if (IPList.Count > 1)
			{                
				return IPList[1].ToString();
			}
			else
			{
				return "127.0.0.1";							
			}
    
		}


		
		/// <summary>
		/// lit le port d'écoute de la com pour le moteur depuis le fichier de config
		/// </summary>
		/// <returns></returns>
		public static int GetPaseoComEnginePort()
		{

			// If the PaseoExecutionEngine group is absent, the Hashtable lookup yields null and
			// the indexer call below throws; a value Convert.ToInt32 cannot read throws as well,
			// so no default port is ever returned.
			ParamManager paramManager = new ParamManager();
			
			// on cherche l'adresse en écoute définie dans le fichier de conf			
			Hashtable ht  = paramManager.GetParameters(new string[] { "PaseoExecutionEngine" });
			XmlGroup XMLGroup = (XmlGroup) ht["PaseoExecutionEngine"];
			return Convert.ToInt32(XMLGroup["ListenPort"].Value);
		}

		/// <summary>
		/// lit le port d'écoute de la com pour le moteur Java depuis le fichier de config
		/// </summary>
		/// <returns></returns>
		public static int GetPaseoComEngineJavaPort()
		{

			// Same group as GetPaseoComEnginePort but its JavaPort entry, so both fail the same
			// way when the group is missing.
			ParamManager paramManager = new ParamManager();
			
			// on cherche l'adresse en écoute définie dans le fichier de conf			
			Hashtable ht  = paramManager.GetParameters(new string[] { "PaseoExecutionEngine" });
			XmlGroup XMLGroup = (XmlGroup) ht["PaseoExecutionEngine"];
			return Convert.ToInt32(XMLGroup["JavaPort"].Value);
		}


		/// <summary>
		/// lit le port d'écoute de la com pour le listener depuis le fichier de config
		/// </summary>
		/// <returns></returns>
		public static int GetPaseoScenarioListenerPort()
		{

			// Same lookup against the PaseoScenarioExecutor group, using its Port entry.
			ParamManager paramManager = new ParamManager();
			
			// on cherche l'adresse en écoute définie dans le fichier de conf			
			Hashtable ht  = paramManager.GetParameters(new string[] { "PaseoScenarioExecutor" });
			XmlGroup XMLGroup = (XmlGroup) ht["PaseoScenarioExecutor"];
			return Convert.ToInt32(XMLGroup["Port"].Value);

		}

        /// <summary>
        /// Création d'un objet PaseoCommand
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="taskType"></param>
        /// <param name="executionEngineIP"></param>
        /// <param name="executionEnginePort"></param>
        /// <param name="scenarioEmitterIP"></param>
        /// <param name="scenarioEmitterPort"></param>
        /// <returns></returns>
        public static PaseoCommand BuildSystemCommand(Guid jobID, PaseoTaskType taskType, string executionEngineIP, ushort executionEnginePort, string scenarioEmitterIP, ushort scenarioEmitterPort)
        {
            PaseoCommand paseoCommand = new PaseoCommand();
            paseoCommand.Header.JobID = jobID;
            paseoCommand.Header.TaskType = taskType;
            paseoCommand.Header.ExecutionEngine.IP = executionEngineIP;
            paseoCommand.Header.ExecutionEngine.Port = executionEnginePort;
            paseoCommand.Header.ScenarioEmitter.IP = scenarioEmitterIP;
            paseoCommand.Header.ScenarioEmitter.Port = scenarioEmitterPort;
            // The MD5 covers the Scenario of this freshly created command, so it matches only
            // while Scenario is left untouched; SendSystemCommand recomputes it anyway.
            paseoCommand.Header.Signature = CryptographyManager.GetMD5Signature(paseoCommand.Scenario);
            return paseoCommand;
        }

		
		/// <summary>
		/// Envoi d'une commande système vers l'exécuteur
		/// </summary>
		/// <param name="commandToSent">la commande à envoyer</param>
		public static void SendSystemCommand(PaseoCommand commandToSent)
		{
			// Everything below, including IPAddress.Parse on a malformed engine IP and
			// serialization errors, lands in the catch and is only traced, so callers get no sign
			// of failure.
			try
			{
				// Re-signing before serialization makes the XML carry a signature over the
				// Scenario as it is at send time, even if the command was edited after it was
				// built.
				commandToSent.Header.Signature = CryptographyManager.GetMD5Signature(commandToSent.Scenario);

				// converti en xml
				string commandOut = SerializationTools.ObjectToXml(commandToSent);

				//Créole un IPEndPoint afin de faciliter le processus de connexion
				IPEndPoint ServerIPEnd = new IPEndPoint(IPAddress.Parse(commandToSent.Header.ExecutionEngine.IP), commandToSent.Header.ExecutionEngine.Port);

				// émission du message sur le réseau                  
				IPClient myIPClient = new IPClient(ServerIPEnd);

				// si l'exécuteur de scénarios n'écoute pas, le client peut pas envoyer de commandes
				if (!myIPClient.SendCommand(commandOut))
				{
                    // A false return from SendCommand only leads to a trace line with a localized
                    // hint; the method still returns normally.
                    string testMsg = PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.CheckCommunicationService");
					// l'envoi de la commande à échoué
					System.Diagnostics.Trace.WriteLine(string.Format("# frmScenarioExecutionView: SendSystemCommand Message: {0}", testMsg));

				}

			}
			catch (Exception excIOQueue)
			{
				// on trace le problème sur la console
				System.Diagnostics.Trace.WriteLine(string.Format("# frmScenarioExecutionView: SendSystemCommand Message: {0}", excIOQueue.Message));
			}

		}

		/// <summary>
		/// Envoi d'une commande système vers l'exécuteur
		/// </summary>
		/// <param name="jobID">nom de la tâche</param>
		/// <param name="taskType">type de la tâche (CANCEL ou START)</param>
		/// <param name="executionEngineIP">IP du moteur d'exécution</param>
		/// <param name="executionEnginePort">port du moteur d'exécution</param>
		/// <param name="scenarioEmitterIP">IP de l'émetteur du scénario</param>
		/// <param name="scenarioEmitterPort">port de l'émetteur du scénario</param>
		public static void SendSystemCommand(Guid jobID, PaseoTaskType taskType, string executionEngineIP, ushort executionEnginePort, string scenarioEmitterIP, ushort scenarioEmitterPort)
		{
            // Builds and signs the command, then uses the same send path, which signs it a second
            // time.
            PaseoCommand paseoCommand = BuildSystemCommand(jobID, taskType, executionEngineIP, executionEnginePort, scenarioEmitterIP, scenarioEmitterPort);
            SendSystemCommand(paseoCommand);		
		}


		/// <summary>
		/// Extracts the IPAdress object corresponding to the specified string
		/// </summary>
		/// <param name="IP">a string representing a ip Adress</param>
		/// <returns>the corresponding IP Adress object</returns>
		public static IPAddress GetIPAdressFromString(string IP)
		{			
			// A null or badly formed string is reported on the console and turned into a null
			// result, so callers must check for null instead of catching.
			try
			{
				return System.Net.IPAddress.Parse(IP);
			}
			catch (Exception exc)
			{
				Console.WriteLine(exc.Message);
				return null;
			}
		}

		/// <summary>
		/// Determines if the specified string is a valid ip adress
		/// </summary>
		/// <param name="IP">the string representing the ip adress</param>
		/// <returns>true if the IP string is a valid IP adress, false otherwise</returns>
		public static bool CheckIPAddressFormat(string IP)
		{
			IPAddress ipAddress = null;
			// TryParse reports bad or null input as false without throwing; the parsed address is
			// discarded.
			return IPAddress.TryParse(IP, out ipAddress);			
		}

		/// <summary>
		/// Tries to bind a socket on the specified adress and port
		/// </summary>
		/// <param name="IP">the string representing the ip adress</param>
		/// <param name="port">the port to check</param>
		/// <returns>true if the socket could be binded, false otherwise</returns>
		public static bool IsSocketAlreadyBinded(string IP, int port)
		{
			// IPAddress.Parse runs outside the try, so an invalid IP string throws instead of
			// returning false.
			IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(IP), port);
			Socket socket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.IP);

			try
			{
				// A successful bind means the address and port were free, and that returns true; a
				// SocketException such as an address already in use returns false. The socket is
				// closed on both paths so the probe does not keep the port.
				socket.Bind(ipEndPoint);
				socket.Close();
				return true;

			}
			catch (SocketException)
			{
				socket.Close();
				return false;
			}
		}
		
		/// <summary>
		/// teste la connexion sur un port d'un serveur distant
		/// </summary>
		/// <param name="IP">l'adresse Ip du serveur</param>
		/// <param name="port">le port ou on se connecte</param>
		/// <returns>true si le serveur est accessible, false sinon</returns>
		public static bool IsRemoteComputerOnLine(string IP, int port)
		{
			IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(IP), port);
			Socket socket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.IP);

			// Connect blocks until the remote side accepts or the attempt fails; any
			// SocketException, such as a refused connection or a timeout, counts as offline.
			try
			{
				// on essaie de se connecter...
				socket.Connect(ipEndPoint);
				// The connection is dropped at once with Disconnect(false), since only
				// reachability matters here.
				socket.Disconnect(false);
				return true;

			}
			catch (SocketException)
			{
				socket.Close();

				// si on peut pas se connecter, c'est que le serveur est pas accessible
				return false;
			}


		}

	}


	

}
