/*
 * Builds, once per process, a table that maps output names such as "SourceDirectory" or
 * "ProcessID" to HandledData objects. Each object carries its name, a display label read from the
 * resource manager, and a PaseoCustomType. GetInstance creates the single builder under a lock.
 * The constructor first creates the resource manager, then fills the table through BuildList,
 * which calls CreateHandledDataObject for each name; that method in turn asks GetDisplayName for
 * the label. Callers then look entries up by name with GetHandledData, or read the whole table
 * through FullHandledDataList.
 */
using System;
using System.Collections;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
    /// <summary>
    /// Holds the shared table of output descriptions. Only the object stored by GetInstance is
    /// shared; a subclass instance created directly runs the same constructor, so it builds and
    /// keeps its own separate table.
    /// </summary>
    public class HandledDataBuilder
    {
        /// <summary>
        /// Set by the first GetInstance call and returned unchanged by every later one. It is
        /// assigned only inside the lock on syncLock and is never reset to null in this class.
        /// </summary>
        private static HandledDataBuilder instance;
        /// <summary>
        /// Created in the constructor before BuildList runs, because every display label built
        /// during BuildList comes from it through GetDisplayName.
        /// </summary>
        private PaseoRessourcesManager resMgr;

        //Liste static des handleddata de l'application
        private Hashtable handledDataList;
        /// <summary>
        /// Exposes the live table, not a copy, so entries a caller adds or removes change what
        /// GetHandledData returns afterwards. Keys are the string values of the constants below.
        /// </summary>
        public Hashtable FullHandledDataList
        {
            get { return handledDataList; }
            // Replaces the table outright. GetHandledData reads whichever table is current, and if
            // null was assigned its ContainsKey call throws NullReferenceException.
            set { handledDataList = value; }
        }

        //String des noms des handled data
        public const String OUTPUT_SOURCE_DIR = "SourceDirectory";
        /// <summary>
        /// Each of these constants, starting with OUTPUT_SOURCE_DIR, is both a key of the table and
        /// the suffix of a resource name; OUTPUT_SOURCE_DIR gives key "SourceDirectory" and
        /// resource "Output.HandledData.SourceDirectory". All the values are distinct. A new
        /// constant must not reuse an existing value, because Hashtable.Add throws on a duplicate
        /// key and BuildList would then skip every entry after it. Keys compare as exact,
        /// case-sensitive strings, so "sourcedirectory" does not find "SourceDirectory".
        /// </summary>
        public const String OUTPUT_SOURCE_FILE = "SourceFile";
        public const String OUTPUT_DEST_DIR = "DestinationDirectory";
        public const String OUTPUT_DEST_FILE = "DestinationFile";
        public const String OUTPUT_SIZE = "Size";
        public const String OUTPUT_DATE = "Date";
        public const String OUTPUT_DATE_CREATE = "CreateDate";
        public const String OUTPUT_DATE_MODIF = "ModificationDate";
        public const String OUTPUT_DATE_ACCESS = "AccessDate";
        public const String OUTPUT_ATTRIBUTES = "Attributes";
        public const String OUTPUT_CONTAINS = "Contains";
        public const String OUTPUT_FILES_COUNT = "FilesCount";
        public const String OUTPUT_DIRECTORIES_COUNT = "DirectoriesCount";
        public const String OUTPUT_OWNER = "Owner";
        public const String OUTPUT_SHARE_NAME = "ShareName";
        public const String OUTPUT_MAIL_ID = "MailID";
        public const String OUTPUT_MAIL_FROM = "MailFrom";
        public const String OUTPUT_MAIL_FROM_ADDRESS = "MailFromAddress";
        public const String OUTPUT_MAIL_SUBJECT = "MailSubject";
        public const String OUTPUT_MAIL_ATTACHMENTS = "MailAttachments";
        public const String OUTPUT_MAIL_ROOT_DIRECTORY = "MailRootDirectory";
        public const String OUTPUT_MAIL_BODY_DIRECTORY = "MailBodyDirectory";
        public const String OUTPUT_MAIL_ATTACHMENT_DIRECTORY = "MailAttachmentDirectory";
        /// <summary>
        /// The table key is the value "MailStatus", not the constant's name. BuildList registers it
        /// in a region of its own, apart from the other mail entries.
        /// </summary>
        public const String OUTPUT_MAIL_IMAP_STATUS = "MailStatus";
        public const String OUTPUT_DRIVE_LETTER = "DriveLetter";
        public const String OUTPUT_DRIVE_NAME = "DriveName";
        public const String OUTPUT_DRIVE_TYPE = "DriveType";
        public const String OUTPUT_DRIVE_FILE_SYSTEM = "FileSystem";
        public const String OUTPUT_DRIVE_CAPACITY = "DriveCapacity";
        public const String OUTPUT_DRIVE_FREE_SPACE = "FreeSpace";
        public const String OUTPUT_DRIVE_SERIAL = "VolumeSerial";
        public const String OUTPUT_DRIVE_OCCUPIED_SPACE = "OccupiedSpace";
        public const String OUTPUT_DRIVE_OCCUPIED_SPACE_PERCENT = "OccupiedSpacePercent";
        public const String OUTPUT_DRIVE_FREE_SPACE_PERCENT = "FreeSpacePercent";
        public const String OUTPUT_DRIVE_DISK = "DiskNumber";
        public const String OUTPUT_DRIVE_PARTITION = "PartitionNumber";
        /// <summary>
        /// These service keys are short generic strings such as "Description" and "Status". They
        /// are distinct from "ServiceDescription" and "ServiceStatus" in the pstools group, so each
        /// gets its own entry and its own resource label.
        /// </summary>
        public const String OUTPUT_SERVICE_LONG_NAME = "LongName";
        public const String OUTPUT_SERVICE_SHORT_NAME = "ShortName";
        public const String OUTPUT_SERVICE_DESCRIPTION = "Description";
        public const String OUTPUT_SERVICE_STATUS = "Status";
        public const String OUTPUT_SERVICE_STARTUP_TYPE = "StartupType";
        public const String OUTPUT_SERVICE_ACCOUNT = "Account";
        public const String OUTPUT_LOG_FILE = "LogFile";
        public const String OUTPUT_LOG_TYPE = "LogType";
        public const String OUTPUT_LOG_DATE = "LogDate";
        public const String OUTPUT_LOG_SOURCE = "LogSource";
        public const String OUTPUT_LOG_MESSAGE = "LogMessage";
        public const String OUTPUT_LOG_CATEGORY = "LogCategory";
        public const String OUTPUT_LOG_EVENT_NUMBER = "LogEventNumber";
        public const String OUTPUT_LOG_USER = "LogUser";
        public const String OUTPUT_LOG_COMPUTER = "LogComputer";
        public const String OUTPUT_PROCESS_NAME = "ProcessName";
        public const String OUTPUT_PROCESS_PATH = "ProcessPath";
        public const String OUTPUT_PROCESS_CMD_LINE = "ProcessCmdLine";
        public const String OUTPUT_PROCESS_START_DATE = "ProcessStartDate";
        public const String OUTPUT_PROCESS_ID = "ProcessID";
        public const String OUTPUT_PROCESS_PARENT_ID = "ProcessParentID";
        public const String OUTPUT_PROCESS_SESSION_ID = "ProcessSessionID";
        public const String OUTPUT_PROCESS_CPU_TIME = "ProcessCPUTime";
        public const String OUTPUT_PROCESS_MEMORY = "ProcessMemoryUsage";
        public const String OUTPUT_PROCESS_PRIORITY = "ProcessPriority";
        public const String OUTPUT_PROCESS_STATUS = "ProcessStatus";
        public const String OUTPUT_PROCESS_ERROR_CODE = "ProcessErrorCode";
        public const String OUTPUT_PROCESS_ERROR_MESSAGE = "ProcessErrorMessage";

        public const String OUTPUT_PSTOOLS_INFORMATION_NAME = "InformationName";
        public const String OUTPUT_PSTOOLS_INFORMATION_VALUE = "InformationValue";
        public const String OUTPUT_PSTOOLS_INSTALL_DATE = "InstallationDate";
        public const String OUTPUT_PSTOOLS_HOTFIX = "Hotfix";
        public const String OUTPUT_PSTOOLS_SOFTWARE = "Software";
        /// <summary>
        /// "CPUTime" is a different key from "ProcessCPUTime" above. BuildList types this one as
        /// Text, while "ProcessCPUTime" is Numeric.
        /// </summary>
        public const String OUTPUT_PSTOOLS_PROCESS_CPU_TIME = "CPUTime";
        public const String OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_THREADS = "ProcessNumberOfThreads";
        public const String OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_HANDLES = "ProcessNumberOfHandles";
        public const String OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY = "ProcessPrivateMemory";
        public const String OUTPUT_PSTOOLS_PROCESS_ELAPSED_TIME = "ProcessElapsedTime";
        public const String OUTPUT_PSTOOLS_PROCESS_VIRTUAL_MEMORY = "ProcessVirtualMemory";
        public const String OUTPUT_PSTOOLS_PROCESS_WORKING_SET = "ProcessWorkingSet";
        public const String OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY_PEAK = "ProcessPrivateMemoryPeak";
        public const String OUTPUT_PSTOOLS_PROCESS_PAGE_FAULTS = "ProcessPageFaults";
        public const String OUTPUT_PSTOOLS_PROCESS_NON_PAGED_POOL = "ProcessNonPagedPool";
        public const String OUTPUT_PSTOOLS_PROCESS_PAGED_POOL = "ProcessPagedPool";
        public const String OUTPUT_PSTOOLS_THREAD_ID = "ThreadID";
        public const String OUTPUT_PSTOOLS_THREAD_PRIORITY = "ThreadPriority";
        public const String OUTPUT_PSTOOLS_THREAD_CONTEXT_SWITCHES = "ThreadContextSwitches";
        public const String OUTPUT_PSTOOLS_THREAD_STATE = "ThreadState";
        public const String OUTPUT_PSTOOLS_THREAD_USER_TIME = "ThreadUserTime";
        public const String OUTPUT_PSTOOLS_THREAD_KERNEL_TIME = "ThreadKernelTime";
        public const String OUTPUT_PSTOOLS_THREAD_ELAPSED_TIME = "ThreadElapsedTime";
        public const String OUTPUT_PSTOOLS_SERVICE_NAME = "ServiceName";
        public const String OUTPUT_PSTOOLS_SERVICE_DISPLAY_NAME = "ServiceDisplayName";
        public const String OUTPUT_PSTOOLS_SERVICE_DESCRIPTION = "ServiceDescription";
        public const String OUTPUT_PSTOOLS_SERVICE_TYPE = "ServiceType";
        public const String OUTPUT_PSTOOLS_SERVICE_GROUP = "ServiceGroup";
        public const String OUTPUT_PSTOOLS_SERVICE_STATUS = "ServiceStatus";
        public const String OUTPUT_PSTOOLS_SERVICE_STARTUP_TYPE = "ServiceStartupType";
        public const String OUTPUT_PSTOOLS_SERVICE_BINARY_PATH_NAME = "ServiceBinaryPathName";
        public const String OUTPUT_PSTOOLS_SERVICE_DEPENDENCIES = "ServiceDependencies";
        public const String OUTPUT_PSTOOLS_SERVICE_ACCOUNT = "ServiceAccount";
        public const String OUTPUT_PSTOOLS_VOLUME_LETTER = "VolumeLetter";
        public const String OUTPUT_PSTOOLS_VOLUME_LABEL = "VolumeLabel";
        public const String OUTPUT_PSTOOLS_VOLUME_TYPE = "VolumeType";
        public const String OUTPUT_PSTOOLS_VOLUME_FORMAT = "VolumeFormat";
        public const String OUTPUT_PSTOOLS_VOLUME_SIZE = "VolumeSize";

        /// <summary>
        /// The three system information keys get no special handling; BuildList registers each as
        /// Text.
        /// </summary>
        public const String OUTPUT_SYSINFO_TYPE_SYSTEM = "TypeSystem";
        public const String OUTPUT_SYSINFO_NAME_SYSTEM = "NameSystem";
        public const String OUTPUT_SYSINFO_INFORMATIONS_SYSTEM = "InformationsSystem";

        /// <summary>
        /// These search keys are short generic values such as "Value" and "Character". Any new
        /// constant with a similarly generic value must be checked against the existing values
        /// first to avoid a duplicate key in BuildList.
        /// </summary>
        public const String OUTPUT_SEARCH_CHARACTER_START_NUMBER = "Character";
        public const String OUTPUT_SEARCH_LINE_NUMBER = "LineNumber";
        public const String OUTPUT_SEARCH_SYMBOL_FOUND = "Value";
        public const String OUTPUT_SEARCH_LINE_TEXT = "LineText";

        /// <summary>
        /// Constructeur par défaut non public pour pouvoir le surcharger
        /// </summary>
        protected HandledDataBuilder()
        {
            // Order matters here: resMgr must exist before BuildList, which reads a label through
            // it for each entry. If BuildList ran first, the first GetDisplayName call would
            // throw, BuildList's catch would print the message, and the table would stay empty.
            resMgr = new PaseoRessourcesManager();
            //Construction de la liste des handled data
            handledDataList = BuildList();
        }

        /// <summary>
        /// Récupère l'objet HandledDataBuilder
        /// </summary>
        public static HandledDataBuilder GetInstance()
        {
            // The lock makes the null check and the creation one step. Two threads making the
            // first call at the same time therefore cannot both build a table. Later calls still
            // take the lock each time before returning the stored instance.
            lock (syncLock)
            {
                if (instance == null)
                {
                    // Always creates the base class, even when the method is reached through a
                    // subclass name, because a static method cannot choose another type. The whole
                    // BuildList work runs here, inside the lock, on the first call only.
                    instance = new HandledDataBuilder();
                }

            }
            // Returned after the lock is released. Since the field is only ever assigned from
            // null, every call after the first returns the same object.
            return instance;
        }

        /// <summary>
        /// Lock object for GetInstance. Static field initializers run before any static member of
        /// the class is first used, so it is ready on the first GetInstance call even though it is
        /// declared after that method.
        /// </summary>
        private static object syncLock = new object();

        /// <summary>
        /// Construit la liste de handled data correspondant au type d'opération effectuées par les manageurs
        /// </summary>
        /// <returns>Liste des Handled Data</returns>
        private Hashtable BuildList()
        {
            // Starts from a fresh empty table; the constructor stores the result in
            // handledDataList.
            Hashtable list = new Hashtable();
            #region Opérations sur les fichiers/répertoires
            // One try covers all the Add calls. If any one throws, for example ArgumentException
            // from a repeated key or an exception from the resource lookup, the entries added
            // before it remain and all later ones are skipped. The partly filled table is still
            // returned. The #region markers only group lines for the editor and do not change
            // this.
            try
            {
                // Each entry pairs a key with a type. For example, OUTPUT_SIZE is stored under
                // "Size" as a HandledData whose label comes from "Output.HandledData.Size" and
                // whose type is PaseoCustomType.Numeric.
                list.Add(HandledDataBuilder.OUTPUT_ATTRIBUTES, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_ATTRIBUTES, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DATE, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_DATE_ACCESS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DATE_ACCESS, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_DATE_CREATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DATE_CREATE, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_DATE_MODIF, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DATE_MODIF, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_DEST_DIR, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DEST_DIR, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DEST_FILE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DEST_FILE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SIZE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SIZE, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_SOURCE_DIR, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SOURCE_DIR, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SOURCE_FILE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SOURCE_FILE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_CONTAINS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_CONTAINS, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_FILES_COUNT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_FILES_COUNT, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DIRECTORIES_COUNT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DIRECTORIES_COUNT, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_OWNER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_OWNER, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SHARE_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SHARE_NAME, PaseoCustomType.Text));
                #endregion
                #region Opérations sur les mails
                // In the mail group, MailID is typed Numeric; the directory, attachment, sender
                // and subject entries are Text.
                list.Add(HandledDataBuilder.OUTPUT_MAIL_ATTACHMENT_DIRECTORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_ATTACHMENT_DIRECTORY, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_ATTACHMENTS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_ATTACHMENTS, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_BODY_DIRECTORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_BODY_DIRECTORY, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_FROM, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_FROM, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_FROM_ADDRESS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_FROM_ADDRESS, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_ID, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_ID, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_ROOT_DIRECTORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_ROOT_DIRECTORY, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_MAIL_SUBJECT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_SUBJECT, PaseoCustomType.Text));
                #endregion
                #region Opérations informations sur les mails
                // MailStatus is registered on its own here, as Text.
                list.Add(HandledDataBuilder.OUTPUT_MAIL_IMAP_STATUS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_MAIL_IMAP_STATUS, PaseoCustomType.Text));
                #endregion
                #region Opérations informations sur les lecteurs
                // Disk and partition numbers are stored as Text, while capacity, free space,
                // occupied space and the two percentages are Numeric.
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_LETTER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_LETTER, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_FILE_SYSTEM, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_FILE_SYSTEM, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_CAPACITY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_CAPACITY, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_SERIAL, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_SERIAL, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_OCCUPIED_SPACE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_OCCUPIED_SPACE, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_OCCUPIED_SPACE_PERCENT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_OCCUPIED_SPACE_PERCENT, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE_PERCENT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE_PERCENT, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_DISK, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_DISK, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_DRIVE_PARTITION, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_DRIVE_PARTITION, PaseoCustomType.Text));
                #endregion
                #region Opérations informations sur les services
                // The six service entries use the short keys defined above ("LongName",
                // "ShortName", "Description", "Status", "StartupType", "Account"), all typed Text.
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_LONG_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_LONG_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_SHORT_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_SHORT_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_DESCRIPTION, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_DESCRIPTION, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_STATUS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_STATUS, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_STARTUP_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_STARTUP_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SERVICE_ACCOUNT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SERVICE_ACCOUNT, PaseoCustomType.Text));
                #endregion
                #region Opérations informations sur les logs
                // In the log group, LogDate is the only Date entry and LogEventNumber the only
                // Numeric one; the rest are Text.
                list.Add(HandledDataBuilder.OUTPUT_LOG_FILE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_FILE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_DATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_DATE, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_LOG_MESSAGE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_MESSAGE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_SOURCE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_SOURCE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_CATEGORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_CATEGORY, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_EVENT_NUMBER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_EVENT_NUMBER, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_LOG_USER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_USER, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_LOG_COMPUTER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_LOG_COMPUTER, PaseoCustomType.Text));
                #endregion
                #region Opérations informations sur les processus
                // The process group mixes types: the start date is a Date, IDs, CPU time, memory,
                // priority and error code are Numeric, and the name, path, command line and error
                // message are Text.
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_PATH, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_PATH, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_CMD_LINE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_CMD_LINE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_START_DATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_START_DATE, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_ID, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_ID, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_PARENT_ID, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_PARENT_ID, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_SESSION_ID, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_SESSION_ID, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_CPU_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_CPU_TIME, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_MEMORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_MEMORY, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_PRIORITY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_PRIORITY, PaseoCustomType.Numeric));
                // ProcessStatus is the only entry in the whole table built with
                // PaseoCustomType.Status.
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_STATUS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_STATUS, PaseoCustomType.Status));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_ERROR_CODE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_ERROR_CODE, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PROCESS_ERROR_MESSAGE, PaseoCustomType.Text));
                #endregion
                #region Opérations informations pstools
                // The pstools group keeps time values such as CPUTime, ProcessElapsedTime and the
                // thread user, kernel and elapsed times as Text. Counts, memory and pool sizes,
                // thread IDs, priorities and VolumeSize are Numeric, and InstallationDate is a
                // Date.
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_VALUE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_VALUE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_INSTALL_DATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_INSTALL_DATE, PaseoCustomType.Date));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_HOTFIX, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_HOTFIX, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_CPU_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_CPU_TIME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_ELAPSED_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_ELAPSED_TIME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NON_PAGED_POOL, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NON_PAGED_POOL, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_HANDLES, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_HANDLES, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_THREADS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_NUMBER_OF_THREADS, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PAGE_FAULTS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PAGE_FAULTS, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PAGED_POOL, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PAGED_POOL, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY_PEAK, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_PRIVATE_MEMORY_PEAK, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_VIRTUAL_MEMORY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_VIRTUAL_MEMORY, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_WORKING_SET, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_PROCESS_WORKING_SET, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_CONTEXT_SWITCHES, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_CONTEXT_SWITCHES, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_ELAPSED_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_ELAPSED_TIME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_ID, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_ID, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_KERNEL_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_KERNEL_TIME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_PRIORITY, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_PRIORITY, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_STATE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_STATE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_USER_TIME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_THREAD_USER_TIME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_ACCOUNT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_ACCOUNT, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_BINARY_PATH_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_BINARY_PATH_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DEPENDENCIES, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DEPENDENCIES, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DESCRIPTION, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DESCRIPTION, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DISPLAY_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DISPLAY_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_GROUP, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_GROUP, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_NAME, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_NAME, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STARTUP_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STARTUP_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STATUS, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STATUS, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_SOFTWARE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_SOFTWARE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LETTER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LETTER, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LABEL, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LABEL, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_TYPE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_TYPE, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_FORMAT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_FORMAT, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_SIZE, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_SIZE, PaseoCustomType.Numeric));
                #endregion
                #region Opérations informations system
                // All three system information entries are Text.
                list.Add(HandledDataBuilder.OUTPUT_SYSINFO_TYPE_SYSTEM, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SYSINFO_TYPE_SYSTEM, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SYSINFO_NAME_SYSTEM, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SYSINFO_NAME_SYSTEM, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SYSINFO_INFORMATIONS_SYSTEM, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SYSINFO_INFORMATIONS_SYSTEM, PaseoCustomType.Text));
                #endregion
                #region Opérations informations search file
                // "Character" and "LineNumber" are Numeric; "LineText" and "Value" are Text.
                list.Add(HandledDataBuilder.OUTPUT_SEARCH_CHARACTER_START_NUMBER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SEARCH_CHARACTER_START_NUMBER, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_SEARCH_LINE_NUMBER, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SEARCH_LINE_NUMBER, PaseoCustomType.Numeric));
                list.Add(HandledDataBuilder.OUTPUT_SEARCH_LINE_TEXT, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SEARCH_LINE_TEXT, PaseoCustomType.Text));
                list.Add(HandledDataBuilder.OUTPUT_SEARCH_SYMBOL_FOUND, this.CreateHandledDataObject(HandledDataBuilder.OUTPUT_SEARCH_SYMBOL_FOUND, PaseoCustomType.Text));
            }
            catch (Exception ex)
            {
                // The error is only written to the console and nothing is rethrown. The
                // constructor and GetInstance therefore complete even with a partial table, and
                // callers meet any skipped key only as null from GetHandledData.
                Console.WriteLine(ex.Message);
            }
            #endregion

            // Returned whether complete or not. When no Add throws, it holds one entry per Add
            // call above.
            return list;
        }

        /// <summary>
        /// Créé un objet handled data à partir du nom (key) de la sortie et du type de donnée
        /// </summary>
        /// <param name="Key">Nom de la sortie</param>
        /// <param name="type">Type de la donnée (Numérique, Text, Possition, ...)</param>
        public HandledData CreateHandledDataObject(String Key, PaseoCustomType type)
        {
            // Builds a new object on each call and does not add it to the table. GetHandledData
            // returns only objects stored in handledDataList, so an object made here is found by
            // key only if the caller adds it through FullHandledDataList. For example,
            // CreateHandledDataObject("Size", PaseoCustomType.Numeric) yields a separate object
            // with the same key, label lookup and type as the stored entry, not the stored entry
            // itself.
            return new HandledData(Key, this.GetDisplayName(Key), type);
        }

        private String GetDisplayName(String key)
        {
            // The resource name is "Output.HandledData." followed by the key, so "ProcessID" is
            // looked up as "Output.HandledData.ProcessID". String.Format formats a null key as an
            // empty string, which gives the name "Output.HandledData.".
            return resMgr.GetRessource(String.Format("Output.HandledData.{0}", key));
        }

        /// <summary>
        /// Récupère un HandledData à partir de sa clef (le nom de la sortie)
        /// </summary>
        /// <param name="key">Clé (Nom) de la sortie (ex: OUTPUT_SOURCE_DIR)</param>
        /// <returns>HandledData correspondant à la clé ou null si aucun objet n'existe pour la clé spécifiée</returns>
        public HandledData GetHandledData(String key)
        {
            // Checks ContainsKey before indexing so an unknown key returns null, and callers must
            // test for that. A null key is not allowed, because Hashtable.ContainsKey throws
            // ArgumentNullException for it. For example, GetHandledData(OUTPUT_PROCESS_ID) passes
            // "ProcessID" and returns the Numeric entry, while
            // GetHandledData("OUTPUT_PROCESS_ID"), the constant's name rather than its value,
            // returns null.
            if (handledDataList.ContainsKey(key))
            {
                // The cast holds for entries from BuildList, which stores only HandledData values.
                // An object of another type placed in the table through FullHandledDataList would
                // make this cast throw InvalidCastException.
                return (HandledData)handledDataList[key];
            }
            else
                return null;
        }
    }
}
