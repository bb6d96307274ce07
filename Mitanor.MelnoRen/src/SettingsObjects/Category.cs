using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [System.Serializable]
    public sealed class Category : ICloneable
    {
        #region Membres

        private int id;
        private string name;
        private int iconIndex;
        private List<CategoryGroup> groups;
        /// <summary>
        /// Identifies the favourites category by ID. Nothing in this class enforces that the ID is
        /// unique.
        /// </summary>
        public const int FAVORITES_CATEGORY_ID = 100;

        #endregion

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

        [XmlAttribute("icon")]
        public int IconIndex
        {
            get { return this.iconIndex; }
            set { this.iconIndex = value; }
        }

        /// <summary>
        /// XML deserialization can replace this list through the setter. A null value makes the
        /// group methods throw.
        /// </summary>
        [XmlArray("Groups")]
        [XmlArrayItem("Group", typeof(CategoryGroup))]
        public List<CategoryGroup> Groups
        {
            get{ return groups; }
            set{ groups = value; }
        }

        #endregion
        
        #region Constructeurs

        /// <summary>
        /// Used by XmlSerializer. It adds no default group, so deserialized groups are not preceded
        /// by an extra empty group.
        /// </summary>
        public Category() : this(0, "Default Category", 1, false) {}
        public Category(int id, string name, int iconIndex) : this(id, name, iconIndex, true) { }
        
        public Category(int id, string name, int iconIndex, bool addDefaultGroup)
        {
            this.id = id;
            this.iconIndex = iconIndex;
            this.name = name;

            groups = new List<CategoryGroup>();
            // The default group becomes groups[0], which the single-argument Add/RemoveComponentID
            // methods target.
            if(addDefaultGroup) groups.Add(new CategoryGroup());
        }

        #endregion

        #region Méthodes
        
        /// <summary>
        /// Ajoute un groupe à la catégorie
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns>Category Group under creation</returns>
        public CategoryGroup AddGroup(int id, string name)
        {
            CategoryGroup newGroup = new CategoryGroup(id, name);
            groups.Add(newGroup);

            return newGroup;
        }

        /// <summary>
        /// Ajoute une component au sein du group par défaut
        /// </summary>
        /// <param name="wrapperID"></param>
        public void AddComponentID(Guid wrapperID)
        {
            // Throws ArgumentOutOfRangeException when the category has no groups, for example
            // after the parameterless constructor.
            AddComponentID(groups[0], wrapperID);
        }

        /// <summary>
        /// Ajoute un component id a un group specifique
        /// </summary>
        /// <param name="cg">Group to add the component id in</param>
        /// <param name="componentID">Component id to be added</param>
        public void AddComponentID(CategoryGroup cg, Guid componentID)
        {
            cg.AddComponentID(componentID);
        }

        public bool ContainsComponent(Guid componentID)
        {
            foreach (CategoryGroup cg in groups)
            {
                if (cg.ContainsComponent(componentID)) return true;
            }

            return false;
        }

        /// <summary>
        /// Récupère un groups avec son id.
        /// </summary>
        /// <param name="id">ID du group à récupèrer</param>
        /// <returns>Renvoi le group ou null si introuvé.</returns>
        public CategoryGroup GetGroup(int id)
        {
            foreach (CategoryGroup cg in groups)
            {
                if (cg.ID == id) return cg;
            }

            return null;
        }

        /// <summary>
        /// Obtient le nom localisé de la catégorie
        /// </summary>
        /// <returns></returns>
        public string GetLocalizedName()
        {
            // Building this object replaces the shared static resource manager with the
            // current-culture language.
            PaseoRessourcesManager prm = new PaseoRessourcesManager();

            // Name is used as the resource key. When there is no translation, the name itself is
            // returned.
            return prm.GetRessource(name);
        }

        /// <summary>
        /// Supprime la component contenu dans le group par défaut
        /// </summary>
        /// <param name="componentID">ID de la component o supprimer</param>
        public void RemoveComponentID(Guid componentID)
        {
            RemoveComponentID(groups[0], componentID);
        }

        /// <summary>
        /// Supprime la component passée en paramétre de ce group
        /// </summary>
        /// <param name="cg">le group contenant la component</param>
        /// <param name="componentID">ID de la component à supprimer</param>
        public void RemoveComponentID(CategoryGroup cg, Guid componentID)
        {
            cg.RemoveComponentID(componentID);
        }

        public override string ToString()
        {
            return name;
        }

        #endregion
        #region ICloneable Members

        public object Clone()
        {
            Category clone = new Category(id, name, iconIndex, false);
            // Shallow copy: the new list holds the same CategoryGroup objects, so changes to the
            // clone's groups also affect the original.
            clone.groups = new List<CategoryGroup>(groups);
            return clone;
        }

        #endregion
    }
}
