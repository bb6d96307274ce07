/*
 * Generates unique file names by decorating a base name with a counter until the result is not
 * among the names it has recorded. GetNewFileName walks indexes from zero, asks IndexFileName for
 * each candidate under the current mode, and records the first free one. DeclareFileName,
 * RemoveFileName and RemoveAll let callers keep the recorded set in step with the real files.
 */
using System;
using System.Collections;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.ToolBox
{
    public class DuplicateFileNamesManager
    {
        #region Champs
        private DuplicateMode mode;
        /// <summary>
        /// Known names are the keys; every stored value is 0, so only whether a key is present
        /// matters.
        /// </summary>
        private Hashtable fileNames;
        private bool startFromZero;
        private PaseoRessourcesManager resMgr;
        private string rootName;
        #endregion
        #region Propriétés
        public DuplicateMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public string RootName
        {
            get { return rootName; }
            set { rootName = value; }
        }

        public bool StartFromZero
        {
            get { return startFromZero; }
            set { startFromZero = value; }
        }
        #endregion
        #region Constructeurs
        public DuplicateFileNamesManager()
        {
            this.mode = DuplicateMode.Free;
            this.fileNames = new Hashtable();
            this.resMgr = new PaseoRessourcesManager();
            // The default Free-mode format comes from a resource and is filled with {0} as the
            // index and {1} as the base name; the other constructors chain here, so passing only a
            // mode keeps this resource root.
            this.rootName = resMgr.GetRessource("ToolBox.Info.CopyOf");
        }

        public DuplicateFileNamesManager(string rootName)
            : this()
        {
            this.rootName = rootName;
        }

        public DuplicateFileNamesManager(DuplicateMode mode)
            : this()
        {
            this.mode = mode;
        }

        #endregion
        #region Méthodes publiques
        public string GetNewFileName(string fromName)
        {
            string name = fromName;
            // Always yields 0, since Convert.ToInt32 turns a missing (null) entry into 0 and every
            // stored value is 0, so the search starts at index 0.
            int i = Convert.ToInt32(this.fileNames[name]);

            do
            {
                fromName = IndexFileName(name, i++);

                // Once the counter reaches Int32.MaxValue, the last candidate is returned without
                // being recorded.
                if (i >= Int32.MaxValue)
                    return fromName;

            } while (fileNames.ContainsKey(fromName));

            // Example in Index mode with StartFromZero false and "a" and "a1" recorded: index 0
            // gives "a", 1 gives "a1", and 2 gives "a2", which is free, so it is recorded and
            // returned.
            fileNames.Add(fromName, 0);

            return fromName;
        }

        private string IndexFileName(string name, int index)
        {
            string type = string.Empty;
            switch (this.mode)
            {
                case DuplicateMode.CopyPaste:
                    type = resMgr.GetRessource("ToolBox.Info.CopyOf");
                    break;
                case DuplicateMode.Free:
                    type = rootName;
                    break;
                case DuplicateMode.Index:
                default:
                    type = "{1}{0}";
                    break;
            }

            switch (index)
            {
                case 0:
                    // Si le nommage part de zéro alors retourne 
                    // le formatage du buteur avec aucune ressource
                    if (startFromZero)
                        return string.Format(type, index.ToString(), name);
                    else
                        return name;
                case 1:
                    if (this.mode == DuplicateMode.CopyPaste)
                        return string.Format(resMgr.GetRessource("ToolBox.Info.FirstCopyOf"), name);
                    else
                        return string.Format(type, index.ToString(), name);
                default:
                    return string.Format(type, index.ToString(), name);
            }

        }

        public void DeclareFileName(string fileName)
        {
            if (!fileNames.ContainsKey(fileName))
                fileNames.Add(fileName, 0);
        }

        public void RemoveFileName(string fileName)
        {
            fileNames.Remove(fileName);
        }

        public void RemoveAll()
        {
            fileNames.Clear();
        }

        public bool ContainsName(string fileName)
        {
            return fileNames.ContainsKey(fileName);
        }

        public override string ToString()
        {
            return string.Format("rootName = {0}, mode = {1}, startFromZero = {2}", rootName, this.mode.ToString(), startFromZero.ToString());
        }
        #endregion
    }
}
