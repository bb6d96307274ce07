using System;
using System.Collections;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.API
{
	/// <summary>
	/// A static facade over the registry, network, serialization and cryptography helpers. The
	/// private constructor prevents anyone from creating an instance.
	/// </summary>
	public sealed class PaseoSDK
	{
		//--------------------------------------------------------------------------------------------------
		// Default Constructor : Desactive
		//--------------------------------------------------------------------------------------------------
		private PaseoSDK()
		{
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the Paseo Supervision Engine home directory.
		//This home directory is the directory where the Paseo Supervision Engine binaries files are copying
		// when Paseo Supervision Engine Component is installing.
		//In addition, this directory contains database (config.pse & items2execute.pse) and other directories
		// (e.g Input/Output, Log ...).
		//--------------------------------------------------------------------------------------------------
		public static string GetPaseoHomeDirectory()
		{
			return RegistryManager.GetPaseoHome();
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the Paseo Supervision tools directory.
		//This home directory is the directory where the Paseo Supervision binaries files are copying
		// when Paseo supervision Component is installing.
		//This directory contains all tools developped by MITANOR.
		//--------------------------------------------------------------------------------------------------
		public static string GetPaseoToolsDirectory()
		{
			return RegistryManager.GetPaseoTools();
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the port use by Paseo Supervision Engine before the PASEO Supervision Engine 
		// has been installed.
		//--------------------------------------------------------------------------------------------------
		public static int GetPaseoEnginePort()
		{
			return NetworkTools.GetPaseoComEnginePort();
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the port use by Paseo Listener before the PASEO Supervision Engine has
		// been installed
		//--------------------------------------------------------------------------------------------------
		public static int GetPaseoScenarioListenerPort()
		{
			return NetworkTools.GetPaseoScenarioListenerPort();
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the absolute path of the Supervision Configuration file 
		// before the PASEO Supervision Engine has been installed.
		// The Supervision Configuration file (supervision.conf) is one of Paseo Supervision Engine
		// configuration file(engine.conf).
		//This file defines all client that can connect to the Paseo Supervision Engine.
		//This method can also be used to obtain the configuration file directory (supervision.conf)
		// even if the Paseo Supervision Engine has not be installed.
		//It's necessary for modifying configuraton file (supervision.conf)
		//--------------------------------------------------------------------------------------------------
		public static string GetSupervisionConfigPath()
		{
			return RegistryManager.GetSupervisionConfigPath();
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns IP adress list of all enable network card présent on the current host.
		//--------------------------------------------------------------------------------------------------
		public static ArrayList GetLocalAdressList()
		{
			return NetworkTools.GetIPAdressList();
		}



		//--------------------------------------------------------------------------------------------------
		// This methode loads a PaseoCommand object from a file.
		//--------------------------------------------------------------------------------------------------
		public static PaseoCommand LoadScenario(string scenarioFilePath)
		{
			PaseoRessourcesManager ResourceMgr = new PaseoRessourcesManager();

			// The existence check comes before deserialization, so a bad path gives a
			// FileNotFoundException with a localized message and the path attached.
			if(System.IO.File.Exists(scenarioFilePath) == false)
			{
				throw new System.IO.FileNotFoundException(ResourceMgr.GetRessource("Common.Messages.InvalidFilePath"), scenarioFilePath);
			}

			// The loaded command gets a fresh JobID right away, so the JobID stored in the file is
			// never the one returned.
			PaseoCommand cmdScenario = SerializationTools.DeserializePaseoCommand(scenarioFilePath);

			//We must generate new JobID before executing.
			cmdScenario.Header.GenerateNewJobID();

			return cmdScenario;
		}



		//--------------------------------------------------------------------------------------------------
		// This methode saves a PaseoComand object in a file.
		//--------------------------------------------------------------------------------------------------
		public static void SaveScenario(PaseoCommand commandToSave, string destinationFilePath)
		{
			SerializationTools.SerializePaseoCommand(commandToSave, destinationFilePath);
		}



		//--------------------------------------------------------------------------------------------------
		//This method returns the JobID of a PaseoCommand object.
		//--------------------------------------------------------------------------------------------------
		public static string GetJobID(PaseoCommand command)
		{
			if(command != null)
			{
				// Only the command itself is checked for null. A command with no Header still
				// fails here with a NullReferenceException.
				return command.Header.JobID.ToString();
			}
			else throw new NullObjectException("GetJobID(PaseoCommand command)");
		}



		//--------------------------------------------------------------------------------------------------
		//This methode renew the JobID of a PaseoCommand.
		//This function must always be called before sending an command.
		//--------------------------------------------------------------------------------------------------
		public static string RenewJobID(ref PaseoCommand command)
		{
			if(command != null)
			{
				// A new JobID is generated before it is read, so the returned string always
				// matches the header.
				command.Header.GenerateNewJobID();
				return command.Header.JobID.ToString();
			}
			else throw new NullObjectException("RenewJobID(ref PaseoCommand command)");
		}


		//--------------------------------------------------------------------------------------------------
		//This methode gets the status of a Scenario.
		//--------------------------------------------------------------------------------------------------
		public static PaseoStatus GetScenarioStatus(PaseoCommand command)
		{
			if(command != null)
			{
				return command.Scenario.Status;
			}
			else throw new NullObjectException("GetScenarioStatus(PaseoCommand command)");
		}



		//--------------------------------------------------------------------------------------------------
		//This method gets the status of a particular treatment.
		//In order to get the treatment, it's necessary to provide the treatment ID.
		//--------------------------------------------------------------------------------------------------
		public static PaseoStatus GetTreatmentStatus(PaseoCommand command, Guid treatmentID)
		{
			if(command != null)
			{
				// A treatment ID that is not found gives a NullObjectException, not a null status.
				ScenarioItem Item = command.Scenario.GetChildren(treatmentID);
				if(Item == null) throw new NullObjectException("GetTreatmentStatus(PaseoCommand command, Guid treatmentID)");
				return Item.Status;
			}
			else throw new NullObjectException("GetTreatmentStatus(PaseoCommand command, Guid treatmentID)");
		}
		


		//--------------------------------------------------------------------------------------------------
		//This method gets a particular variable. In order to get the variable, it's necessary 
		// to provide the var name.
		//--------------------------------------------------------------------------------------------------
		public static Variable GetVariable(PaseoCommand command, string variableName)
		{
			if(command != null)
			{
				// An unknown name throws rather than returning null, so callers never need a null
				// check on the result.
				Variable Var = command.Scenario.Variables[variableName];
				if(Var == null) throw new NullObjectException("GetVariable(PaseoCommand command, string variableName)");
				return Var;
			}
			else throw new NullObjectException("GetVariable(PaseoCommand command, string variableName)");
		}



		//--------------------------------------------------------------------------------------------------
		//This method adds a new Variable object in the global variable list (variables that are defined 
		// in scenario).
		//--------------------------------------------------------------------------------------------------
		public static void SetVariable(ref PaseoCommand command, Variable v)
		{
			if(command != null && v != null)
			{
				// The variable is looked up by v.Name. When the name is new, v is added to the
				// scenario's variable list.
				Variable Var = command.Scenario.Variables[v.Name];
				if(Var == null) command.Scenario.Variables.Add(v);
				else Var.Value = v.Value;
			}
			else throw new NullObjectException("SetVariable(ref PaseoCommand command, Variable v)");
		}



		//--------------------------------------------------------------------------------------------------
		//This methode gets updates a variable value.
		//--------------------------------------------------------------------------------------------------
		public static void UpdateVariableValue(ref PaseoCommand command, string variableName, string variableValue)
		{
			// A null variableName passes this check, because only String.Empty is rejected here.
			// An empty string, a null command or a null value all throw NullObjectException.
			if(command != null && variableName != String.Empty && variableValue != null)
			{
				Variable Var = command.Scenario.Variables[variableName];
				// An unknown name throws MissingVariableException, not NullObjectException, so
				// callers can tell a missing variable apart from a bad argument.
				if(Var == null) throw new MissingVariableException(command.Scenario.Name, variableName);
				Var.Value = variableValue;
			}
			else throw new NullObjectException("UpdateVariableValue(ref PaseoCommand command, string variableName, string variableValue)");
		}



		//--------------------------------------------------------------------------------------------------
		//This method update the header of the command.
		//--------------------------------------------------------------------------------------------------
		public static void SetHeader(ref PaseoCommand command, ushort localPort, string targetIPAdress, ushort targetPort)
		{
			if(command != null)
			{
				// Any existing emitter is replaced, so SetHeader overwrites earlier header
				// settings and does not merge with them.
				command.Header.ScenarioEmitter = new ScenarioEmitter();

				// Gets local Ip Adress
				ArrayList CurrentIPAdressList = NetworkTools.GetIPAdressList();
				
				if(CurrentIPAdressList.Count == 1) command.Header.ScenarioEmitter.IP = CurrentIPAdressList[0].ToString();
				else if(CurrentIPAdressList.Count > 1) command.Header.ScenarioEmitter.IP = CurrentIPAdressList[1].ToString();
				command.Header.ScenarioEmitter.Port = localPort;

				command.Header.ExecutionEngine = new ExecutionEngine(targetIPAdress, targetPort);
				// The task type is forced to Execution. Callers that need a different type set it
				// after this call, as StopScenario does.
				command.Header.TaskType = PaseoTaskType.Execution;
			}
			else throw new NullObjectException("SetHeader(ref PaseoCommand command, string targetIPAdress, int targetPort)");
		}



		//--------------------------------------------------------------------------------------------------
		//This method prepares a local file in order to send it on a remote PaseoEngine.
		//ID is the unique idenfier of each file exchange.
		//sourcePath is the absolute path of the current file.
		//targetPath is the absolute path of the target file.
		//The type of the source file must be specified in the "type" argument.
		// Type can be : Text | Binary | BinaryBase64 | TransDataBase64.
		//--------------------------------------------------------------------------------------------------
		public static void UploadFile(ref PaseoCommand command, string ID, string sourcePath, string targetPath, PaseoFileType type)
		{
			// Generate a new ID if necessary.
			string FileID;
			// A null or empty ID is replaced with a new GUID string, so every file exchange entry
			// has a non-empty ID.
			if(ID != String.Empty && ID != null) FileID = ID;
			else FileID = Guid.NewGuid().ToString();

			// Create new File item
			File NewFile = new File(PaseoFooterCommand.Upload, FileID, sourcePath, targetPath, type, ":", false);
			// The file is read into Data at once, using ":" as the separator. The same ":" must be
			// used when the data is written back in SaveFile.
			NewFile.Data = GenericTools.BinaryFileToBytes(NewFile.SourcePath, NewFile.Separator); // Convert to string data
			
			// Add to list
			command.Footer.FileExchangeList.Add(NewFile);
		}



		//--------------------------------------------------------------------------------------------------
		//This method removes a file from the put list.
		//The ID of the files to be removed must be specified.
		//--------------------------------------------------------------------------------------------------
		public static void RemoveFile(ref PaseoCommand command, string ID)
		{
			// The list is indexed by exchange ID, and an ID that is not found gives null, which
			// this method turns into NullObjectException.
			File ExistingFile = command.Footer.FileExchangeList[ID];
			
			// The text passed to the exception names a different function than this method.
			if(ExistingFile == null) throw new NullObjectException("FooterRemoveFileFromPutList(ref PaseoCommand command, string ID)");

			// Remove from list
			command.Footer.FileExchangeList.Remove(ExistingFile);
		}



		//--------------------------------------------------------------------------------------------------
		//This method prepares a remote file in order it to be sent (=downloaded) by the remote PaseoSupervision
		// Engine. This methode is the client side method, for the server side methode see "SaveFile".
		//ID is the unique idenfier of each file exchange.
		//sourcePath is the absolute path of the current file.
		//targetPath is the absolute path of the target file.
		//The type of the source file must be specified in the "type" argument.
		// Type can be : Text | Binary | BinaryBase64 | TransDataBase64
		//The indicator "DeleteAfterGet" specifies if the source file must be deleted on remote Paseo
		// Engine after download.
		//--------------------------------------------------------------------------------------------------
		public static void DownloadFile(ref PaseoCommand command, string ID, string sourcePath, string targetPath, PaseoFileType type, bool deleteAfterGet)
		{
			// Generate a new ID if necessary.
			string FileID;
			// Same ID rule as UploadFile: a null or empty ID becomes a new GUID.
			if(ID != String.Empty && ID != null) FileID = ID;
			else FileID = Guid.NewGuid().ToString();

			// Create new File item
			File NewFile = new File(PaseoFooterCommand.Download, FileID, sourcePath, targetPath, type, ":", deleteAfterGet);

			// Data will be filled by the remote Paseo Supervision Engine.
			// No need to fill them.

			// Add to list
			command.Footer.FileExchangeList.Add(NewFile);
		}



		//--------------------------------------------------------------------------------------------------
		//This methode save the current file to the file path defined by file item in file exchange list.
		//The target directory will be automatically created if not exists.
		//The target file will be also crushed if already exists.
		//--------------------------------------------------------------------------------------------------
		public static bool SaveFile(PaseoCommand command, string ID)
		{
			// This overload does not check for an unknown ID, so a missing entry fails at
			// TargetPath with a NullReferenceException, not NullObjectException.
			File ExistingFile = command.Footer.FileExchangeList[ID];
			return SaveFile(ref command, ExistingFile.TargetPath, ID);
		}



		//--------------------------------------------------------------------------------------------------
		//This methode save the current file to a target file path (ouputFilePath).
		//The target directory will be automatically created if not exists.
		//The target file will be also crushed if already exists.
		//Return value indicates the success of the operation.
		//--------------------------------------------------------------------------------------------------
		public static bool SaveFile(ref PaseoCommand command, string outputFilePath, string ID)
		{
			File ExistingFile = command.Footer.FileExchangeList[ID];

			if(ExistingFile == null) throw new NullObjectException("FooterSaveFileFromGetList(ref PaseoCommand command, string ID)");

			// The ':' separator must match the one used when the data was read, or the bytes will
			// not rebuild correctly.
			return GenericTools.BytesToBinaryFile(ExistingFile.Data, outputFilePath, new char[]{':'});
		}



		//--------------------------------------------------------------------------------------------------
		//This method reads a local file to be processed (put, getMultiple...).
		//Before the sending of a command, all file to be sent to remote Paseo supervision Engine must be
		// process by this method.
		//If the sendo file is defined as "UploadXXX", its content are loaded in item "data" of the
		// file exchange list.
		//The source file referenced by the file item will be read and loaded in "data" item.
		//If a previous "Data" was defined, it will be overwritten by the new. 
		//--------------------------------------------------------------------------------------------------
		public static void ReadFile(ref PaseoCommand command, string sourceFilePath, string ID)
		{
			// Read source file
			string Data = GenericTools.BinaryFileToBytes(sourceFilePath, ":");
			// When the read returns null, the existing Data is left as it was instead of being
			// cleared.
			if(Data != null)
			{	
				// Set data
				File ExistingFile = command.Footer.FileExchangeList[ID];
				// An ID that is not in the list fails here with a NullReferenceException.
				ExistingFile.Data = Data;
			}
		}



		//--------------------------------------------------------------------------------------------------
		//Thie method stops the scenario that has the JobID specified in "JobID"
		//Return value indicates the success of the operation
		//--------------------------------------------------------------------------------------------------
		public static bool StopScenario(string JobID, ushort localPort, string targetIPAdress, ushort targetPort)
		{
			// A non-empty JobID must be in GUID format, or new Guid throws FormatException.
			if(JobID != null && JobID != String.Empty)
			{
				PaseoCommand Command = new PaseoCommand();
				SetHeader(ref Command, localPort, targetIPAdress, targetPort);
				Command.Header.JobID = new System.Guid(JobID);
				Command.Header.TaskType = PaseoTaskType.Stop;
			}
			// Every path returns false.
			return false;
		}



		//--------------------------------------------------------------------------------------------------
		//This methode currently does nothing.
		//--------------------------------------------------------------------------------------------------
		public static void GenerateHtmlLog(PaseoCommand command, string outputFilePath)
		{
		}



		//--------------------------------------------------------------------------------------------------
		//This method accept an unCryptedString and return a cryptedString
		//--------------------------------------------------------------------------------------------------
		public static string Crypt(string unCryptedString)
		{
			// The encryption itself is done entirely by CryptographyManager. Decrypt must go
			// through the same manager to reverse it.
			return CryptographyManager.CryptPassword(unCryptedString);
		}



		//--------------------------------------------------------------------------------------------------
		//This method accept an cryptedString and return a unCryptedString. (need for remote DB Server)
		//--------------------------------------------------------------------------------------------------
		public static string decrypt(string cryptedString)
		{
			return CryptographyManager.DecryptPassword(cryptedString);
		}

	}	
}
