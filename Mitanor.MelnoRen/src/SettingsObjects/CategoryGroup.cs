/*
 * Holds a numbered, named group of component Guids in an ArrayList, serialized as id, name and
 * sorted attributes plus an IDs array. Add, search, remove and clone all act on that one list.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [System.Serializable]
    public sealed class CategoryGroup : ICloneable
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it yields id 0 and an empty
        /// list.
        /// </summary>
        public CategoryGroup() : this(0, "Default group") {}
        public CategoryGroup(int id, string name)
        {
            this.id = id;
            this.name = name;
            this.idList = new ArrayList();
            this.sorted = false;
        }

        #region Propriétés

        [XmlAttribute("id")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlAttribute("name")]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        
        [XmlAttribute("sorted")]
        public bool Sorted
        {
            get { return sorted; }
            set { sorted = value; }
        }

        [XmlArray("IDs")]
        [XmlArrayItem("ID", typeof(Guid))]
        public ArrayList IDList
        {
            // With no setter, deserialization adds items to the list the constructor created, so
            // idList must never be null.
            get { return idList;}
        }

        #endregion

        public void AddComponentID(Guid componentID)
        {
            // Duplicates are not checked, so the same Guid can be stored twice.
            idList.Add(componentID);
        }

        public bool ContainsComponent(Guid componentID)
        {
            foreach (Guid id in idList)
            {
                if (id.Equals(componentID)) return true;
            }

            return false;
        }

        public void RemoveComponentID(Guid componentID)
        {
            // Removes only the first matching Guid, and does nothing when it is absent.
            idList.Remove(componentID);
        }

        #region Membres

        private int id;
        private string name;
        private ArrayList idList;
        private bool sorted;

        #endregion

        public override string ToString()
        {
            return name;
        }

        public object Clone()
        {
            CategoryGroup clone = new CategoryGroup(id, name);
            // The cloned list holds its own boxed Guids, so changes to one group's list do not
            // affect the other's.
            clone.idList = (ArrayList) this.idList.Clone();
            return clone;
        }
    }
}
