/*
 * Maps between database type names, OdbcType values and the PaseoCustomType categories Date,
 * Numeric and Text, and turns a text value into a typed object for a given OdbcType. The
 * conversion methods are static and keep no state, so they can be called in any order. FromString
 * trims and lowercases a catalog type name into an OdbcType, which Convert can then use to parse a
 * value. The two ToPaseoCustomType overloads classify either the raw name or the OdbcType. Names
 * and types that are not recognised fall back to Text.
 */
using System;

using System.Data.Odbc;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// OdbcType to Type Convertor
    /// </summary>
    public class OdbcConvertor
    {
        #region Convert from OdbcType to System.Type
        /// <summary>
        /// Convert the value parameter to his type
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="type">Type to use for convert</param>
        /// <returns>Return the value ordinaling</returns>
        public static object Convert(
            string value,
            OdbcType type)
        {
            // A value that is empty or only whitespace yields DBNull.Value for every type before
            // the switch runs. A null value throws NullReferenceException at Trim.
            if(value.Trim().Length == 0)
                return System.DBNull.Value;
            
            // No format provider is passed, so numbers and dates are parsed with the current
            // culture: "1,5" is a valid decimal in some cultures and a FormatException in others.
            // Text outside a type's range throws OverflowException.
            switch (type)
            {
                // BigInt returns a boxed long, so "42" becomes 42L. A caller reading it back must
                // unbox it as long, not int.
                case OdbcType.BigInt:
                    if (value.Trim().Length > 0) 
                        return System.Int64.Parse(value);
                    else 
                        return 0;
                
                // Both DateTime and Date parse into a full System.DateTime, so a date-only string
                // gets a midnight time part.
                case OdbcType.DateTime:
                case OdbcType.Date:
                    if (value.Trim().Length > 0) 
                        return System.DateTime.Parse(value);
                    else
                        return System.DateTime.Now;

                // Decimal returns a boxed decimal, which keeps exact fractional digits: "0.1"
                // stays 0.1m rather than a binary approximation.
                case OdbcType.Decimal:
                    if (value.Trim().Length > 0) 
                        return System.Decimal.Parse(value);
                    else
                        return 0;
                    
                case OdbcType.Double:
                    if (value.Trim().Length > 0) 
                        return System.Double.Parse(value);
                    else
                        return 0;

                // Int returns a boxed int. "2147483648" is one past Int32.MaxValue and throws
                // OverflowException.
                case OdbcType.Int:
                    if (value.Trim().Length > 0) 
                        return System.Int32.Parse(value);
                    else
                        return 0;


                // SmallInt parses to a short, so "40000" is outside the range -32768 to 32767 and
                // throws OverflowException.
                case OdbcType.SmallInt:
                    if (value.Trim().Length > 0) 
                        return System.Int16.Parse(value);
                    else
                        return 0;

                // These types, and any type not listed such as Bit, Timestamp or NText, return the
                // input string unchanged, surrounding whitespace included.
                case OdbcType.Binary:
                case OdbcType.Char:
                case OdbcType.Numeric:
                case OdbcType.Image:
                case OdbcType.NChar:
                case OdbcType.NVarChar:
                case OdbcType.Real:
                case OdbcType.UniqueIdentifier:
                case OdbcType.SmallDateTime:
                case OdbcType.Text:
                case OdbcType.TinyInt:
                case OdbcType.VarBinary:
                case OdbcType.VarChar:
                case OdbcType.Time:
                default:
                    return value;
            }
        }

        /// <summary>
        /// Convert from string to OdbcType
        /// </summary>
        /// <param name="typeName">A string representing the type to convert</param>
        /// <returns>Return the convertion of string to equivalent OdbcType</returns>
        public static OdbcType FromString(string typeName)
        {
            // The name is trimmed and lowercased first, so " VarChar " maps to OdbcType.VarChar. A
            // null name throws NullReferenceException.
            switch(typeName.Trim().ToLower())
            {
                case "bigint":
                    return OdbcType.BigInt;
                
                case "binary":
                    return OdbcType.Binary;
                
                case "bit":
                    return OdbcType.Bit;
                
                case "char":
                    return OdbcType.Char;
                
                case "date":
                    return OdbcType.Date;
                
                case "datetime":
                    return OdbcType.DateTime;
                
                case "decimal":
                    return OdbcType.Decimal;
                
                case "double":
                    return OdbcType.Double;
                
                case "image":
                    return OdbcType.Image;
                
                case "int":
                    return OdbcType.Int;
                
                case "nchar":
                    return OdbcType.NChar;
                
                case "ntext":
                    return OdbcType.NText;
                
                case "nvarchar":
                    return OdbcType.NVarChar;
                
                case "numeric":
                    return OdbcType.Numeric;
                
                case "real":
                    return OdbcType.Real;
                
                case "smalldatetime":
                    return OdbcType.SmallDateTime;
                
                case "smallint":
                    return OdbcType.SmallInt;
                
                case "text":
                    return OdbcType.Text;
                
                case "time":
                    return OdbcType.Time;
                
                case "timestamp":
                    return OdbcType.Timestamp;
                
                case "tinyint":
                    return OdbcType.TinyInt;
                
                case "uniqueidentifier":
                    return OdbcType.UniqueIdentifier;
                
                case "varbinary":
                    return OdbcType.VarBinary;
                
                case "varchar":
                    return OdbcType.VarChar;
                
                // Unknown names such as "float" or "money" fall back to OdbcType.Text rather than
                // throwing.
                default:
                    return OdbcType.Text;
            }
        }
        #endregion

        #region Convert from string to PaseoCustomType
        /// <summary>
        /// Get the PaseoCustomType equivalent to string value
        /// </summary>
        /// <param name="typeName">String value available</param>
        /// <returns>Return the PaseoCustomType corresponding</returns>
        public static PaseoCustomType ToPaseoCustomType(string typeName)
        {
            // Unlike FromString, the name is lowercased but not trimmed, so " int " misses every
            // case and ends at the Text default.
            switch(typeName.ToLower())
            {
                case "binary":
					return PaseoCustomType.Text;
                
                case "bit":
					return PaseoCustomType.Text;
                
                case "date":
                    return PaseoCustomType.Date;
                
                case "datetime":
                    return PaseoCustomType.Date;
                
                case "smalldatetime":
                    return PaseoCustomType.Date;
                
                // Here time and timestamp count as Date. The OdbcType overload instead maps Time
                // to Text and sends Timestamp to its Text default.
                case "time":
                    return PaseoCustomType.Date;
                
                case "timestamp":
                    return PaseoCustomType.Date;

                case "image":
                    return PaseoCustomType.Text;

                // Every integer, fixed-point and floating-point name in this switch maps to
                // Numeric.
                case "bigint":
                    return PaseoCustomType.Numeric;

                case "int":
                    return PaseoCustomType.Numeric;

                case "decimal":
                    return PaseoCustomType.Numeric;

                case "double":
                    return PaseoCustomType.Numeric;

                case "numeric":
                    return PaseoCustomType.Numeric;

                case "real":
                    return PaseoCustomType.Numeric;

                case "smallint":
                    return PaseoCustomType.Numeric;

                case "tinyint":
                    return PaseoCustomType.Numeric;

                case "char":
                    return PaseoCustomType.Text;

                case "text":
                    return PaseoCustomType.Text;

                case "varchar":
                    return PaseoCustomType.Text;

                case "nchar":
                    return PaseoCustomType.Text;

                case "ntext":
                    return PaseoCustomType.Text;

                case "nvarchar":
                    return PaseoCustomType.Text;

                case "uniqueidentifier":
                    return PaseoCustomType.Text;

                case "varbinary":
                    return PaseoCustomType.Text;

                default:
                    return PaseoCustomType.Text;
            }
        }

        /// <summary>
        /// Get the PaseoCustomType equivalent to OdbcType value
        /// </summary>
        /// <param name="type">OdbcType value available</param>
        /// <returns>Return the PaseoCustomType corresponding</returns>
        public static PaseoCustomType ToPaseoCustomType(OdbcType type)
        {
            // Groups OdbcType values into Date, Numeric or Text. Bit, Binary, Image, Timestamp,
            // UniqueIdentifier and VarBinary are not listed and reach the Text default.
            switch(type)
            {
                case OdbcType.DateTime:
                case OdbcType.SmallDateTime:
                case OdbcType.Date:
                    return PaseoCustomType.Date;

                case OdbcType.BigInt:
                case OdbcType.Decimal:
                case OdbcType.Numeric:
                case OdbcType.Double:
                case OdbcType.Int:
                case OdbcType.Real:
                case OdbcType.SmallInt:
                case OdbcType.TinyInt:
                    return PaseoCustomType.Numeric;
                    
                case OdbcType.Char:
                case OdbcType.NChar:
                case OdbcType.NText:
                case OdbcType.NVarChar:
                case OdbcType.Text:
                case OdbcType.VarChar:
                    return PaseoCustomType.Text;
                
                case OdbcType.Time:
                    return PaseoCustomType.Text;
                
                default:
                    return PaseoCustomType.Text;
            }
        }

        #endregion
       
        #region Constructor
        /// <summary>
        /// Constructor of OdbcConvertor
        /// </summary>
        public OdbcConvertor()
        {
        }
        #endregion
    }
}
