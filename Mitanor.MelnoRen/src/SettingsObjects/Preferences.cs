/*
 * Holds one profile's interface and editor preferences and serializes them to XML. These cover
 * canvas colors, grid, text size, zoom, link style, recent-file and backup counts, local address,
 * saved form layouts, per-key message flags and the function category tree. Construction fills
 * every value from the static GetDefault methods, and can load the categories from a template file
 * under the application home, falling back to a built-in set. Lookups over categories, layouts and
 * message flags are linear scans returning the first match or null. Clone produces a copy whose
 * collections hold cloned elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.IO;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.SettingsObjects {
    [System.Serializable]
    public sealed class Preferences : ICloneable {
        #region Constants Members
        /// <summary>
        /// Default for RecentFilesNumber, applied by SetDefaultPreferences through
        /// GetDefaultRecentFilesNumber.
        /// </summary>
        private const int DEFAULT_RECENT_FILES_NUMBER = 5;
        private const string DEFAULT_MNEMONIC = "&";
        private const char DEFAULT_MODIFIED_SYMBOL_CHAR = '*';
        private const char DEFAULT_PASSWORD_CHAR = '*';
        private const int DEFAULT_ZOOMLEVEL = 100;

        /// <summary>
        /// categories template file, with default categories
        /// </summary>
        public const string DEFAULT_CATEGORIES_TEMPLATE_FILE_NAME = "defaultCategories.template";
        /// <summary>
        /// Folder name under the system temp path used by GetExecutionBackupPath, which creates the
        /// folder on demand.
        /// </summary>
        public const string EXECUTIONS_BACKUP_FOLDER_NAME = "Executions";
        /// <summary>
        /// Serves both as a public constant and as the default for ExecutionBackupFileNumber.
        /// </summary>
        public const int EXECUTIONS_BACKUP_FILE_NUMBER = 10;
        /// <summary>
        /// Default LocalIP, the IPv4 loopback address, which every constructor sets.
        /// </summary>
        public const string LOOP_BACK_IP = "127.0.0.1";
        /// <summary>
        /// First part of each profile's preferences file name, which Profile.GetPreferencesFilePath
        /// builds as preferences.&lt;profile id&gt;.xml.
        /// </summary>
        public const string PREFERENCES_PREFIX_FILE_NAME = "preferences";
        #endregion


        #region Private Members
        private System.Drawing.Color addFlowBackColor;
        private AddFlowGridStyle addFlowGridStyle;
        private bool addFlowShowGrid;
        private Categories categories;												// List of Functions categories
        /// <summary>
        /// Holds FormLayout items. The XmlArrayItem on FormLayouts tells the serializer the element
        /// type of this untyped list.
        /// </summary>
        private ArrayList formLayouts;
        /// <summary>
        /// Holds CustomMessageState items, one per key as long as entries are added through
        /// SetCustomMessageState.
        /// </summary>
        private ArrayList customMessagesList;
        private bool newScenarioSheetAtStart;
        private string localIP;
        private System.Drawing.Color loopFlowBackColor;
        private int recentFileNumber;
        private int executionBackupFileNumber;
        private TextSize textSize;
        private int zoomLevel;
        private LinkGraphicalType linkGraphicalType;
        private WrappersBarView wrappersBarView;
        #endregion

        #region Public Properties
        /// <summary>
        /// XmlSerializer cannot write Color meaningfully, so this property is ignored and
        /// AddFlowBackColorString carries the value in the XML.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color AddFlowBackColor {
            get { return this.addFlowBackColor; }
            set { this.addFlowBackColor = value; }
        }

        /// <summary>
        /// Converts through ColorTranslator: a named color such as the default LightGoldenrodYellow
        /// is written by name, and other colors as #RRGGBB without alpha. Reading parses the same
        /// forms back.
        /// </summary>
        [XmlElement("AddFlowBackColor")]
        public string AddFlowBackColorString {
            get { return ColorTranslator.ToHtml(this.addFlowBackColor); }
            set { this.addFlowBackColor = ColorTranslator.FromHtml(value); }
        }

        [XmlIgnore]
        public System.Drawing.Color LoopFlowBackColor {
            get { return this.loopFlowBackColor; }
            set { this.loopFlowBackColor = value; }
        }

        /// <summary>
        /// Same string proxy as AddFlowBackColorString, applied to loopFlowBackColor; the default
        /// Azure is written by name.
        /// </summary>
        [XmlElement("LoopFlowBackColor")]
        public string LoopFlowBackColorString {
            get { return ColorTranslator.ToHtml(this.loopFlowBackColor); }
            set { this.loopFlowBackColor = ColorTranslator.FromHtml(value); }
        }

        [XmlElement("AddFlowShowGrid")]
        public bool AddFlowShowGrid {
            get { return this.addFlowShowGrid; }
            set { this.addFlowShowGrid = value; }
        }

        [XmlElement("AddFlowGridStyle")]
        public AddFlowGridStyle AddFlowGridStyle {
            get { return this.addFlowGridStyle; }
            set { this.addFlowGridStyle = value; }
        }

        /// <summary>
        /// Declared as ArrayList, so the XmlArrayItem type is what lets the serializer read the
        /// elements back as CustomMessageState.
        /// </summary>
        [XmlArray("CustomMessagesList")]
        [XmlArrayItem(typeof(CustomMessageState))]
        public System.Collections.ArrayList CustomMessagesList {
            get { return this.customMessagesList; }
            set { this.customMessagesList = value; }
        }

        [XmlElement("LinkGraphicalType")]
        public LinkGraphicalType LinkGraphicalType {
            get { return this.linkGraphicalType; }
            set { this.linkGraphicalType = value; }
        }

        [XmlElement("RecentFilesNumber")]
        public int RecentFilesNumber {
            get { return this.recentFileNumber; }
            set { this.recentFileNumber = value; }
        }

        [XmlElement("ExecutionBackupFileNumber")]
        public int ExecutionBackupFileNumber {
            get { return this.executionBackupFileNumber; }
            set { this.executionBackupFileNumber = value; }
        }

        [XmlElement("TextSize")]
        public TextSize TextSize {
            get { return this.textSize; }
            set { this.textSize = value; }
        }

        [XmlElement("ZoomLevel")]
        public int ZoomLevel {
            get { return this.zoomLevel; }
            set { this.zoomLevel = value; }
        }

        [XmlElement("LocalIP")]
        public string LocalIP {
            get { return this.localIP; }
            set { this.localIP = value; }
        }

        [XmlElement("NewScenarioSheetAtStart")]
        public bool NewScenarioSheetAtStart {
            get { return this.newScenarioSheetAtStart; }
            set { this.newScenarioSheetAtStart = value; }
        }

        /// <summary>
        /// Carries no XML attribute, but as a public read-write property it is still serialized,
        /// under the element name Categories.
        /// </summary>
        public Categories Categories {
            get { return this.categories; }
            set { this.categories = value; }
        }

        [XmlArrayItem(typeof(FormLayout))]
        [XmlArray("FormLayouts")]
        public System.Collections.ArrayList FormLayouts {
            get { return this.formLayouts; }
            set { this.formLayouts = value; }
        }

        [XmlElement("WrappersBarView")]
        public WrappersBarView WrappersBarView {
            get { return wrappersBarView; }
            set { wrappersBarView = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor used by XmlSerializer and Clone. It skips the category
        /// template, so no file is read.
        /// </summary>
        public Preferences() : this(false) { }

        /// <summary>
        /// The collections are created before anything else uses them. SetDefaultPreferences then
        /// fills the display values and GetDefaultLocalAddress supplies the address. With
        /// setDefaultCategories true, the empty categories are replaced by the template or the
        /// built-in set. newScenarioSheetAtStart and localIP are set here and not in
        /// SetDefaultPreferences, so a later reset of defaults keeps their current values.
        /// </summary>
        public Preferences(bool setDefaultCategories) {
            this.newScenarioSheetAtStart = true;
            this.categories = new Categories();
            this.formLayouts = new ArrayList();
            this.customMessagesList = new ArrayList();
            SetDefaultPreferences();
            this.localIP = GetDefaultLocalAddress();
            if (setDefaultCategories) {
                SetDefaultCategories();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds a new Verdana font on every call, so each caller owns the returned Font and
        /// should dispose it. Large maps to 11 points, Medium to 9, and Small or any other value to
        /// 8.
        /// </summary>
        public Font GetFont() {
            Font font;
            switch (textSize) {
                case SettingsObjects.TextSize.Large:
                    font = new Font("Verdana", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    break;
                case SettingsObjects.TextSize.Medium:
                    font = new Font("Verdana", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    break;
                case SettingsObjects.TextSize.Small:
                    font = new Font("Verdana", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    break;
                default:
                    font = new Font("Verdana", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    break;
            }
            return font;
        }

        /// <summary>
        /// Returns the first saved layout whose Name equals formName by ordinal comparison. Null
        /// means no layout has been stored for that form.
        /// </summary>
        public FormLayout GetFormLayout(string formName) {
            foreach (FormLayout fl in this.formLayouts) {
                if (fl.Name == formName) return fl;
            }
            return null;
        }

        /// <summary>
        /// Resets only the display values to their static defaults. Categories, form layouts,
        /// message flags, local address and the new-sheet flag are left as they are.
        /// </summary>
        public void SetDefaultPreferences() {
            this.addFlowBackColor = GetDefaultAddFlowBackColor();
            this.addFlowGridStyle = GetDefaultAddFlowGridStyle();
            this.addFlowShowGrid = GetDefaultAddFlowShowGridValue();
            this.loopFlowBackColor = GetDefaultLoopFlowBackColor();
            this.textSize = GetDefaultTextSize();
            this.zoomLevel = GetDefaultZoomLevel();
            this.recentFileNumber = GetDefaultRecentFilesNumber();
            this.executionBackupFileNumber = GetDefaultExecutionBackupFileNumber();
            this.linkGraphicalType = GetDefaultLinkGraphicalType();
            this.wrappersBarView = GetDefaultWrappersBarView();
        }

        /// <summary>
        /// Updates an existing entry in place, so the list keeps one entry per key; only an unknown
        /// key appends a new entry.
        /// </summary>
        public void SetCustomMessageState(string key, bool state) {
            CustomMessageState customMessageState = GetCustomMessageState(key);
            if (customMessageState != null) {
                customMessageState.State = state;
            } else {
                customMessagesList.Add(new CustomMessageState(key, state));
            }
        }

        /// <summary>
        /// Key comparison is ordinal and case-sensitive, so "Warn" and "warn" are separate entries.
        /// </summary>
        public CustomMessageState GetCustomMessageState(string key) {
            foreach (CustomMessageState cm in customMessagesList) {
                if (cm.Key.Equals(key)) return cm;
            }
            return null;
        }

        /// <summary>
        /// Appends the given categories in argument order; this method itself does not check for
        /// repeated IDs.
        /// </summary>
        public void AddCategories(params Category[] cats) {
            categories.AddRange(cats);
        }

        /// <summary>
        /// Adds the table's values and ignores its keys. Hashtable order is unspecified, so the
        /// categories are appended in no guaranteed order. A value that is not a Category throws
        /// InvalidCastException.
        /// </summary>
        public void AddCategories(Hashtable cats) {
            IDictionaryEnumerator cat = cats.GetEnumerator();
            while (cat.MoveNext()) {
                categories.Add((Category)cat.Value);
            }
        }

        /// <summary>
        /// Returns false when either the category or its group is missing, and true once the
        /// component ID has been handed to the group. With the built-in set, categoryID 5 and group
        /// 1 reach the HTTP group of the transfers category.
        /// </summary>
        public bool AddComponentID(int categoryID, int categoryGroupID, Guid componentID) {
            Category cat = GetCategoryByID(categoryID);
            if (cat != null) {
                CategoryGroup catGroup = cat.GetGroup(categoryGroupID);
                if (catGroup != null) {
                    catGroup.AddComponentID(componentID);
                    return true;
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }

        /// <summary>
        /// Searches every category and stops at the first one that reports the component.
        /// </summary>
        public bool ContainsComponent(Guid componentID) {
            foreach (Category cat in this.categories) {
                if (cat.ContainsComponent(componentID)) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only one group of one category, and returns false when either does not exist.
        /// </summary>
        public bool ContainsComponent(Guid componentID, int categoryID, int categoryGroupID) {
            Category cat = GetCategoryByID(categoryID);
            if (cat != null) {
                CategoryGroup catGroup = cat.GetGroup(categoryGroupID);
                return catGroup != null ? catGroup.ContainsComponent(componentID) : false;
            } else {
                return false;
            }
        }

        public Category GetCategoryByID(int id) {
            foreach (Category cat in this.categories) {
                if (cat.ID.Equals(id)) {
                    return cat;
                }
            }
            return null;
        }

        /// <summary>
        /// Name comparison is case-sensitive; when names repeat, the first category in list order
        /// wins.
        /// </summary>
        public Category GetCategoryByName(string name) {
            foreach (Category cat in this.categories) {
                if (cat.Name.Equals(name)) {
                    return cat;
                }
            }
            return null;
        }

        public void RemoveCategory(Category cat) {
            this.categories.Remove(cat);
        }

        public void RemoveCategory(string name) {
            // Passes the lookup result straight to Remove, which receives null when no category
            // has that name.
            this.categories.Remove(this.GetCategoryByName(name));
        }

        /// <summary>
        /// Replaces the whole category list. The template at
        /// &lt;home&gt;/resources/defaultCategories.template is used when it exists and
        /// deserializes. A missing file, an exception (written to the console) or a null result
        /// falls back to CreateDefaultCategories.
        /// </summary>
        public void SetDefaultCategories() {
            Categories cats = null;
            string resDir = Path.Combine(RegistryManager.GetPaseoHome(), "resources");
            string categoriesFilePath = Path.Combine(resDir, DEFAULT_CATEGORIES_TEMPLATE_FILE_NAME);
            // validity test
            if (System.IO.File.Exists(categoriesFilePath)) {
                try {
                    cats = SerializationTools.DeserializeCategories(categoriesFilePath);
                }
                catch (Exception ex) {
                    Console.WriteLine(ex);
                }
            }
            if (cats == null) {
                cats = CreateDefaultCategories();
            }
            this.categories = cats;
        }

        /// <summary>
        /// Builds the built-in category tree with IDs 0 to 9 plus 100. Names come from the resource
        /// manager, except the literal AS400. Groups are numbered from 0 within each category.
        /// </summary>
        Categories CreateDefaultCategories() {
            Categories result = new Categories();
            PaseoRessourcesManager m = new PaseoRessourcesManager();
            Category internalFunctions = new Category(
                0,
                m.GetRessource("DefaultCategories.Internal"),
                5,
                false);
            Category networkFunctions = new Category(
                1,
                m.GetRessource("DefaultCategories.Network"),
                37,
                false);
            Category systemFunctions = new Category(
                2,
                m.GetRessource("DefaultCategories.System"),
                57,
                false);
            Category databasesFunctions = new Category(
                3,
                m.GetRessource("DefaultCategories.Databases"),
                6,
                false);
            Category filesAndDirectoriesFunctions = new Category(
                4,
                m.GetRessource("DefaultCategories.FilesAndDirectories"),
                64,
                false);
            Category transfersFunctions = new Category(
                5,
                m.GetRessource("DefaultCategories.Transfer"),
                35,
                false);
            Category mailFunctions = new Category(
                6,
                m.GetRessource("DefaultCategories.Mail"),
                71,
                false);
            Category executionFunctions = new Category(
                7,
                m.GetRessource("DefaultCategories.Execution"),
                66,
                false);
            Category softwareFunctions = new Category(
                8,
                m.GetRessource("DefaultCategories.Software"),
                65,
                false);
            Category as400Functions = new Category(
                9,
                "AS400",
                2,
                false);
            // The only category built with true as its last argument. Its group 0 is later used
            // without an AddGroup call, so that group must exist after construction; otherwise
            // GetGroup(0) returns null and the AddComponentID calls throw NullReferenceException.
            Category favoritesFunctions = new Category(
                100,
                m.GetRessource("DefaultCategories.Favorites"),
                62,
                true);

            internalFunctions.AddGroup(0, m.GetRessource("DefaultGroup.Functions"));
            internalFunctions.AddGroup(1, "Common.Info.Tables");

            #region network
            // The network category's only group reuses the category's own resource name.
            networkFunctions.AddGroup(0, networkFunctions.Name);
            #endregion network

            #region system
            systemFunctions.AddGroup(0, "Administration");
            systemFunctions.AddGroup(1, "Informations");
            systemFunctions.AddGroup(2, m.GetRessource("ScenarioDesigner.Parameters.Title"));
            #endregion system

            #region databases
            databasesFunctions.AddGroup(0, "ODBC");
            databasesFunctions.AddGroup(1, "Oracle");
            databasesFunctions.AddGroup(2, "SQL Server");
            #endregion databases

            #region filesAndDirectories
            filesAndDirectoriesFunctions.AddGroup(0, m.GetRessource("DefaultGroup.FilesManagement"));
            filesAndDirectoriesFunctions.AddGroup(1, m.GetRessource("DefaultGroup.FilesAnalysis"));
            filesAndDirectoriesFunctions.AddGroup(2, m.GetRessource("DefaultGroup.DirectoriesManagement"));
            #endregion

            #region transfers
            transfersFunctions.AddGroup(0, m.GetRessource("DefaultGroup.FTPSecured"));
            transfersFunctions.AddGroup(1, "HTTP");
            transfersFunctions.AddGroup(2, "XFB");
            #endregion transfers

            #region mail
            mailFunctions.AddGroup(0, "SMTP/POP/IMAP");
            mailFunctions.AddGroup(1, "Outlook");
            mailFunctions.AddGroup(2, "Notes");
            #endregion mail

            #region execution
            executionFunctions.AddGroup(0, m.GetRessource("DefaultGroup.LocalExecution"));
            executionFunctions.AddGroup(1, m.GetRessource("DefaultGroup.RemoteExecution"));
            #endregion execution

            #region software
            softwareFunctions.AddGroup(0, "ETL");
            softwareFunctions.AddGroup(1, m.GetRessource("DefaultGroup.Requestor"));
            softwareFunctions.AddGroup(2, m.GetRessource("DefaultGroup.Others"));
            #endregion software

            #region AS400
            as400Functions.AddGroup(0, m.GetRessource("DefaultGroup.Command"));
            // Group 1 of AS400 reuses the transfers category's name instead of a resource key.
            as400Functions.AddGroup(1, transfersFunctions.Name);
            #endregion AS400
            #region favorites category
            // Seeds the favorites group with fixed component IDs, so a profile without a template
            // starts with these components listed there.
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("0042ea94-c656-4b8c-80ea-31bbf836ecc7"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("b4f99427-7bda-41ec-aeb1-5168853ccd5d"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("d84dd94b-0705-4d3a-bc99-ae334c045c3b"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("9f56ec39-3d02-424c-9591-408fbeeda199"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("cdc23242-4443-4030-b8fa-594a07cd6dea"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("3f420349-820e-4e3e-8d15-54987e503023"));
            favoritesFunctions.GetGroup(0).AddComponentID(new Guid("48b067e9-9592-4fce-8ba3-0904ba2d3832"));
            #endregion
            // Favorites is added first even though its ID is 100, so list order, not ID, decides
            // the order of iteration.
            result.AddRange(new Category[] { favoritesFunctions, internalFunctions, networkFunctions, systemFunctions,
                databasesFunctions, filesAndDirectoriesFunctions, transfersFunctions,
                mailFunctions, executionFunctions, softwareFunctions, as400Functions });
            return result;
        }

        /// <summary>
        /// Returns the profile folder path.
        /// </summary>
        /// <returns>The profile folder path.</returns>
        public static string GetPreferencesFolderPath() {
            // Builds ApplicationData/CompanyName/ProductName from the running application's
            // attributes. CreateDirectory does nothing when the folder already exists, so every
            // call leaves the folder in place before returning.
            string profileFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                        Path.Combine(System.Windows.Forms.Application.CompanyName, System.Windows.Forms.Application.ProductName));
            Directory.CreateDirectory(profileFolderPath);
            return profileFolderPath;
        }

        /// <summary>
        /// Returns the execution backup path.
        /// </summary>
        /// <returns>The execution backup path.</returns>
        public static string GetExecutionBackupPath() {
            // Resolves the folder under the current user's temp path and creates it on first use.
            string backupFolderPath = Path.Combine(Path.GetTempPath(), EXECUTIONS_BACKUP_FOLDER_NAME);
            if (!Directory.Exists(backupFolderPath)) {
                Directory.CreateDirectory(backupFolderPath);
            }
            return backupFolderPath;
        }

        /// <summary>
        /// The GetDefault methods below are the single source of the values SetDefaultPreferences
        /// applies, and can be called without an instance.
        /// </summary>
        public static Color GetDefaultAddFlowBackColor() {
            return Color.FromKnownColor(KnownColor.LightGoldenrodYellow);
        }

        public static Color GetDefaultLoopFlowBackColor() {
            return Color.FromKnownColor(KnownColor.Azure);
        }

        public static bool GetDefaultAddFlowShowGridValue() {
            return false;
        }

        public static AddFlowGridStyle GetDefaultAddFlowGridStyle() {
            return AddFlowGridStyle.DottedLines;
        }

        public static string GetDefaultMnemonic() {
            return DEFAULT_MNEMONIC;
        }

        /// <summary>
        /// Returned as a one-character string, while GetDefaultPasswordChar returns the same symbol
        /// as a char.
        /// </summary>
        public static string GetDefaultModifiedSymbolChar() {
            return DEFAULT_MODIFIED_SYMBOL_CHAR.ToString();
        }

        public static char GetDefaultPasswordChar() {
            return DEFAULT_PASSWORD_CHAR;
        }

        public static TextSize GetDefaultTextSize() {
            return SettingsObjects.TextSize.Small;
        }

        public static int GetDefaultZoomLevel() {
            return DEFAULT_ZOOMLEVEL;
        }

        public static string GetDefaultLocalAddress() {
            return LOOP_BACK_IP;
        }

        public static int GetDefaultRecentFilesNumber() {
            return DEFAULT_RECENT_FILES_NUMBER;
        }

        public static int GetDefaultExecutionBackupFileNumber() {
            return EXECUTIONS_BACKUP_FILE_NUMBER;
        }

        public static LinkGraphicalType GetDefaultLinkGraphicalType()
        {
            return LinkGraphicalType.Bezier;
        }

        public static WrappersBarView GetDefaultWrappersBarView()
        {
            return WrappersBarView.SmallIcons;
        }

        #region ICloneable Members

        /// <summary>
        /// Starts from the parameterless constructor, so no template is read and customMessagesList
        /// is already an empty list. Categories, layouts and message flags are then filled with
        /// cloned elements, so the copy shares no mutable list item with this instance.
        /// </summary>
        public object Clone() {
            Preferences p = new Preferences();
            p.categories = new Categories();
            foreach (Category cat in categories) {
                p.categories.Add((Category)cat.Clone());
            }
            p.formLayouts = new ArrayList();
            foreach (FormLayout f in formLayouts) {
                p.formLayouts.Add((FormLayout)f.Clone());
            }
            foreach (CustomMessageState cm in this.customMessagesList) {
                p.customMessagesList.Add((CustomMessageState)cm.Clone());
            }
            // Colors and enums are value types and strings are immutable, so plain assignment
            // gives independent values that overwrite the constructor defaults.
            p.addFlowBackColor = this.addFlowBackColor;
            p.addFlowGridStyle = this.addFlowGridStyle;
            p.addFlowShowGrid = this.addFlowShowGrid;
            p.loopFlowBackColor = this.loopFlowBackColor;
            p.linkGraphicalType = linkGraphicalType;
            p.wrappersBarView = wrappersBarView;
            p.textSize = this.textSize;
            p.localIP = this.localIP;
            p.zoomLevel = this.zoomLevel;
            p.executionBackupFileNumber = this.executionBackupFileNumber;
            p.recentFileNumber = this.recentFileNumber;
            p.newScenarioSheetAtStart = this.newScenarioSheetAtStart;
            return p;
        }

        #endregion
        #endregion
    }
}
