/*
 * Describes one table column: its name, ColumnType, ID, display width, description, default value
 * and the cells it holds. The constructors give every column a width of 120, an empty
 * CellCollection and a default value taken from GetDefaultValue for its type. ToColumnType and
 * GetPaseoCustomType translate between CLR types, ColumnType and PaseoCustomType. Clone copies the
 * ID and clones the cells, so the copy changes independently of the source but is still found by
 * the same ID.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public sealed class Column : ICloneable
    {
        #region Members

        private string name;
        private ColumnType type;
        private Guid id;
        private int width;
        private CellCollection cells;
        private string description;
        /// <summary>
        /// Stored as text when the column is built; changing Type later does not recompute it.
        /// </summary>
        private string defaultValue;

        #endregion

        #region Proprietes

        [XmlAttribute("name")]
        [Description("Name of the column.")]
        [Category("Design")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlAttribute("type")]
        [Category("Design")]
        [Description("Type of the column.")]
        public ColumnType Type
        {
            get { return type; }
            set { type = value; }
        }

        [XmlAttribute("id")]
        [Browsable(false)]
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        [Description("Display width of the column.")]
        [XmlElement("ColumnWidth")]
        [Category("Design")]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        [XmlArray("Cells")]
        [Browsable(false)]
        public CellCollection Cells
        {
            get { return cells; }
            set { cells = value; }
        }

        [XmlElement("DefaultValue")]
        [Category("Design")]
        [Description("Default value of the column.")]
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        [XmlElement("Description")]
        [Description("Description of the column.")]
        [Category("Design")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        #endregion

        #region Constructeurs

        public Column()
            : this(String.Empty)
        { }

        public Column(string name)
            : this(name, ColumnType.Text, Guid.NewGuid())
        { }

        public Column(string name, ColumnType type)
            : this (name, type, Guid.NewGuid())
        { }

        /// <summary>
        /// The type is mapped before the default value is computed because GetDefaultValue reads
        /// this.type. All, Status and any unlisted value become Text. Unlike the (name, type, id)
        /// constructor, this one leaves description null.
        /// </summary>
        public Column(string name, PaseoCustomType type)
        {
            switch (type)
            {
                case PaseoCustomType.Numeric:
                    this.type = ColumnType.Numeric;
                    break;
                case PaseoCustomType.Boolean:
                    this.type = ColumnType.Boolean;
                    break;
                case PaseoCustomType.Password:
                    this.type = ColumnType.Password;
                    break;
                case PaseoCustomType.Date:
                    this.type = ColumnType.Date;
                    break;
                case PaseoCustomType.All:
                case PaseoCustomType.Status:
                default:
                    this.type = ColumnType.Text;
                    break;
            }

            this.defaultValue = this.GetDefaultValue().ToString();
            this.name = name;
            cells = new CellCollection();
            width = 120;
            id = Guid.NewGuid();
        }

        public Column(string name, ColumnType type, Guid id)
        {
            this.name = name;
            this.type = type;
            this.id = id;
            width = 120;
            cells = new CellCollection();
            description = String.Empty;
            defaultValue = this.GetDefaultValue().ToString();
        }

        #endregion

        #region Methodes 

        /// <summary>
        /// Matches by enum name, ignoring case, so ColumnType.Numeric gives
        /// PaseoCustomType.Numeric. Enum.Parse throws ArgumentException when PaseoCustomType has no
        /// member with that name.
        /// </summary>
        public PaseoCustomType GetPaseoCustomType()
        {
            return (PaseoCustomType)Enum.Parse(typeof(PaseoCustomType), type.ToString(), true);
        }

        public string GetFirstCellValue()
        {
            if (cells.Count > 0)
            {
                return cells[0].CellValue;
            }

            return String.Empty;
        }

        /// <summary>
        /// Matches the lower-cased CLR type name, so typeof(Int32) gives 'int32' and therefore
        /// Numeric. Types that are not listed, such as Byte or Guid, fall through to Text.
        /// </summary>
        public static ColumnType ToColumnType(Type type)
        {
            #region Convert TypeName to ColumnType
            switch (type.Name.ToString().ToLower())
            {
                case "int":
                case "int16":
                case "int32":
                case "int64":
                case "uint16":
                case "uint32":
                case "uint64":
                case "single":
                case "double":
                case "decimal":
                    return ColumnType.Numeric;
                case "char":
                case "string":
                    return ColumnType.Text;
                case "boolean":
                    return ColumnType.Boolean;
                case "datetime":
                    return ColumnType.Date;
                default:
                    return ColumnType.Text;
            }
            #endregion
        }

        public string GetLastCellValue()
        {
            if (cells.Count > 0)
            {
                return cells[cells.Count - 1].CellValue;
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns the first cell whose text equals valueToFind exactly, case included, or null.
        /// CellValue never returns null, so the Equals call cannot fail on a cell.
        /// </summary>
        public Cell FindCellByValue(string valueToFind)
        {
            foreach(Cell cell in cells)
            {
                if (cell.CellValue.Equals(valueToFind))
                {
                    return cell;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses GetDefaultValue for the current Type rather than the stored DefaultValue property,
        /// so the cells do not receive a custom DefaultValue.
        /// </summary>
        public void ResetCellsValues()
        {
            foreach (Cell cell in cells)
            {
                cell.CellValue = this.GetDefaultValue().ToString();
            }
        }

        /// <summary>
        /// Numeric gives the integer 0, which ToString turns into '0'. Boolean gives 'false'.
        /// Password gives whatever CryptographyManager.CryptPassword returns for an empty string.
        /// Date gives DateTimeConvertor.FormatDate called with no argument. Text and any other type
        /// give an empty string.
        /// </summary>
        public object GetDefaultValue()
        {
            switch (type)
            {
                case ColumnType.Numeric:
                    return 0;
                case ColumnType.Boolean:
                    return Boolean.FalseString.ToLower();
                case ColumnType.Password:
                    return CryptographyManager.CryptPassword(String.Empty);
                case ColumnType.Date:
                    DateTimeConvertor convertor = new DateTimeConvertor();
                    return convertor.FormatDate();
                case ColumnType.Text:
                default:
                   return String.Empty;
            }
        }

        #region Implements ICloneable interface

        /// <summary>
        /// Building the clone through the (name, type, id) constructor keeps the ID. The default
        /// value that constructor computes is then overwritten by the source's value, and the cells
        /// are cloned one by one.
        /// </summary>
        public object Clone()
        {
            Column clone = new Column(name, type, id);
            clone.description = description;
            clone.width = width;
            clone.defaultValue = defaultValue;
            clone.cells = (CellCollection)cells.Clone();
            return clone;
        }

        #endregion

        public override string ToString()
        {
            return name;
        }

        #endregion
    }
}
