/*
 * Typed view of PaseoObjectCollection that holds Cell objects and looks them up by position or by
 * cell ID. ID lookups scan the list and return the first match, or null when none matches. Clone
 * builds a new collection of cloned cells, so the copies keep the source IDs but can be changed
 * apart from the source.
 */
using System;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public sealed class CellCollection : PaseoObjectCollection
    {
        #region Accesseurs

        /// <summary>
        /// Returns null instead of throwing when the collection is empty, when index is -1, or when
        /// index is at or past Count.
        /// </summary>
        public Cell this[int index]
        {
            get 
            {
                if (this.objects.Count > 0 && index != -1 && index < objects.Count)
                {
                    return (Cell)this.objects[index];
                }

                return null;
            }
        }

        public Cell this[Guid id]
        {
            get 
            {
                foreach (Cell cell in objects)
                {
                    if (cell.ID == id)
                    {
                        return cell;
                    }
                }

                return null;
            }
        }

        #endregion

        #region Constructeurs

        public CellCollection()
            : base()
        { 
        }

        #endregion
        #region Methodes & Implementations

        /// <summary>
        /// Parses the string as a Guid before searching, so text that is not a Guid throws a
        /// FormatException from the Guid constructor.
        /// </summary>
        public override bool ContainsKey(string keyToFind)
        {
            return ContainsKey(new Guid(keyToFind));
        }

        public override bool ContainsKey(Guid keyToFind)
        {
            foreach (Cell cell in objects)
            {
                if (cell.ID == keyToFind)
                {
                    return true;
                }
            }

            return false;
        }

        #region Implements ICloneable interface

        public override object Clone()
        {
            CellCollection clone = new CellCollection();

            foreach (Cell cell in objects)
            {
                clone.Add((Cell)cell.Clone());
            }

            return clone;
        }
        
        #endregion

        #endregion
    }
}
