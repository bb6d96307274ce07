/*
 * Holds one value of a table column together with an ID and a ColumnType, exposed as XML
 * attributes. The value is kept as an object and always read back as a string, so comparison and
 * display work on that text. Clone copies the ID, so a cloned cell matches the same ID lookups as
 * its source.
 */
using System;
using System.Globalization;
using Mitanor.MelnoRen.ToolBox;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public sealed class Cell : ICloneable, IComparable
    {
        #region Members

        private Guid id;
        private object cellValue;
        private ColumnType type;

        #endregion

        #region Properties

        [XmlAttribute("id")]
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        [XmlAttribute("value")]
        public string CellValue
        {
            // A null value reads as an empty string, so CellValue never returns null.
            get {
                if (cellValue != null)
                {
                    return cellValue.ToString(); 
                }

                return String.Empty;
            }
            set { cellValue = value; }
        }

        [XmlAttribute("type")]
        public ColumnType Type
        {
            get { return type; }
            set { type = value; }
        }

        #endregion

        #region Constructeurs

        public Cell()
            : this(string.Empty, Guid.NewGuid(), ColumnType.Text)
        { }

        public Cell(object value)
            : this(value, Guid.NewGuid(), ColumnType.Text)
        { }

        public Cell(object value, Guid id, ColumnType type)
        {
            this.cellValue = value;
            this.id = id;
            this.type = type;
        }

        #endregion

        #region Methodes & implentations

        public override string ToString()
        {
            return string.Format("id = '{0}', value = '{1}'", id, CellValue);
        }

        public object Clone()
        {
            return new Cell(cellValue, id, type);
        }

        /// <summary>
        /// Casts obj to Cell, so a non-Cell argument throws. Numeric cells compare by decimal value
        /// parsed with the invariant culture, so '10' sorts after '9'. Text, Date and any other
        /// type compare the strings, where '10' sorts before '9'.
        /// </summary>
        public int CompareTo(object obj)
        {
            Cell other = (Cell)obj;
            
            switch(type) 
            {
                case ColumnType.Numeric :
                    return Decimal.Compare(Convert.ToDecimal(CellValue, CultureInfo.InvariantCulture), Convert.ToDecimal(other.CellValue, CultureInfo.InvariantCulture));
                case ColumnType.Text:
                case ColumnType.Date:
                default:
                    return string.Compare(this.CellValue, other.CellValue);
            }
        }

        #endregion
    }
}
