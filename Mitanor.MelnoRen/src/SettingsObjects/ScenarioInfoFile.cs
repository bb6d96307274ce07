/*
 * Keeps a list of scenario metadata records keyed by scenario file path, ignoring letter case, and
 * locates the shared XML file they are stored in. AddScenarioInfo builds a record from a scenario
 * file. When the file deserializes, it fills dates and owner data from the command, and it
 * replaces any older record for the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Cryptography;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    public class ScenarioInfoFile : ICloneable
    {
        public const string SCENARIOINFO_FILENAME = "ScenarioInformations.xml";

        private List<ScenarioInfo> infos;

        [XmlArray("Informations")]
        [XmlArrayItem("ScenarioInfo", typeof(ScenarioInfo))]
        public List<ScenarioInfo> Informations
        {
            get { return infos; }
            set { infos = value; }
        }

        /// <summary>
        /// Compares lowercased paths, so C:\A\Test.xml and c:\a\test.xml refer to the same entry.
        /// Returns the first match or null.
        /// </summary>
        public ScenarioInfo this[string scenarioFilePath]
        {
            get
            {
                foreach (ScenarioInfo si in infos)
                {
                    if (si.ScenarioFilePath.ToLower().Equals(scenarioFilePath.ToLower()))
                        return si;
                }
                return null;
            }
        }

        public ScenarioInfoFile()
        {
            infos = new List<ScenarioInfo>();
        }

        public void AddScenarioInfo(string xmlScenarioFilePath)
        {
            ScenarioInfo si = new ScenarioInfo();
            si.ScenarioFilePath = xmlScenarioFilePath;
            // The name defaults to the file name without its extension, for example Backup for
            // C:\Data\Backup.xml. A scenario carried by the command replaces it below.
            si.ScenarioName = Path.GetFileNameWithoutExtension(xmlScenarioFilePath);
            Mitanor.MelnoRen.PaseoObjects.PaseoCommand pc = null;
            try
            {
                pc = SerializationTools.DeserializePaseoCommand(xmlScenarioFilePath);
            }
            catch (Exceptions.SignatureException exc)
            {
                Console.WriteLine(exc.Message);
            }
            if (pc != null)
            {
                FileInfo fi = new FileInfo(xmlScenarioFilePath);
                si.CreationDate = fi.CreationTime;
                si.ModificationDate = fi.LastWriteTime;
                // The scenario fields are read only when the command carries a scenario.
                PaseoObjects.Scenario s = pc.Scenario;
                if (s != null)
                {
                    si.OwnerGroupID = pc.Scenario.Group;
                    si.OwnerProfileID = pc.Scenario.Owner;
                    si.ScenarioName = pc.Scenario.Name;
                }
            }
            // Removing the old record and appending the new one moves that path's entry to the end
            // of the list.
            ScenarioInfo oldScenarioInfo = this[xmlScenarioFilePath];
            if (oldScenarioInfo != null)
                infos.Remove(oldScenarioInfo);
            infos.Add(si);
        }

        public static string GetScenarioInfoFilePath()
        {
            // Builds CommonApplicationData\CompanyName\ProductName from the application's assembly
            // data. CreateDirectory creates any missing folders and does nothing when they already
            // exist.
            string folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                Path.Combine(
                    Application.CompanyName,
                    Application.ProductName));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, SCENARIOINFO_FILENAME);
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: each record is cloned, so edits to the copy leave this list unchanged.
        /// </summary>
        public object Clone()
        {
            ScenarioInfoFile sif = new ScenarioInfoFile();
            foreach (ScenarioInfo si in this.infos)
            {
                sif.Informations.Add((ScenarioInfo)si.Clone());
            }
            return sif;
        }

        #endregion
    }
}
