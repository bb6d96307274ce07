/*
 * Typed PaseoObjectCollection of Column objects, looked up by position, by name or by ID. Name and
 * ID lookups return the first match or null, and GetColumnIndex returns -1 when nothing matches.
 * ContainsKey(string) treats the key as a column name, whereas CellCollection parses it as a Guid.
 * Clone fills a new collection with cloned columns, which keep their IDs.
 */
using System;
namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public sealed class ColumnCollection : PaseoObjectCollection
    {
        #region Accesseurs

        /// <summary>
        /// Casts straight from the ArrayList, so an index outside 0..Count-1 throws instead of
        /// returning null as CellCollection does.
        /// </summary>
        public Column this[int index]
        {
            get { return (Column)this.objects[index]; }
        }

        /// <summary>
        /// Name comparison is ordinal and case-sensitive. When two columns share a name, only the
        /// first is reachable here.
        /// </summary>
        public Column this[string name]
        {
            get
            {
                foreach (Column column in objects)
                {
                    if (column.Name == name)
                    {
                        return column;
                    }
                }

                return null;
            }
        }

        public Column this[Guid id]
        {
            get
            {
                foreach (Column column in objects)
                {
                    if (column.ID == id)
                    {
                        return column;
                    }
                }

                return null;
            }
        }

        #endregion

        #region Constructeurs

        public ColumnCollection()
            : base()
        {
        }

        #endregion

        #region Methodes
        /// <summary>
        /// Walks the list by position, so the index returned can be passed back to this[int].
        /// </summary>
        public int GetColumnIndex(string columnName)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                Column column = this[i];
                if (column.Name == columnName)
                {
                    return i;
                }
            }

            return -1;
        }

        public int GetColumnIndex(Guid id)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                Column column = this[i];
                if (column.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        public override bool ContainsKey(string keyToFind)
        {
            if (this[keyToFind] != null)
            {
                return true;
            }

            return false;
        }

        public override bool ContainsKey(Guid keyToFind)
        {
            if (this[keyToFind] != null)
            {
                return true;
            }

            return false;
        }

        public override string ToString()
        {
            return base.ToString();
        }

        #region Implements ICloneable interface

        public override object Clone()
        {
            ColumnCollection clone = new ColumnCollection();

            foreach (Column column in this.objects)
            {
                clone.Add((Column)column.Clone());
            }

            return clone;
        }
        #endregion

        
        #endregion
    }
}
