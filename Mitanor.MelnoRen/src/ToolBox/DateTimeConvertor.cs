using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Mitanor.MelnoRen;

namespace Mitanor.MelnoRen.ToolBox
{
    /// <summary>
    /// Converts between date strings, DateTime values and the format held in FormatString; parse
    /// failures either return the input unchanged or fall back to DateTime.Now, depending on the
    /// method.
    /// </summary>
    public class DateTimeConvertor
    {
        // CHAINE DE FORMAT PAR DEFAUT
        public const string DEFAULT_FORMAT = "yyyy-MM-dd HH:mm:ss";
        #region Propriétés
        private string format;    
        public string FormatString
        {
            get { return format; }
            set { format = value; }
        }

        private PaseoCulture culture;
        public PaseoCulture Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        #endregion
        #region Constructeurs
        // CONSTRUCTEUR PAR DEFAUT
        public DateTimeConvertor()
            : this(DEFAULT_FORMAT)
        { }

        /// <summary>
        /// Culture starts as PaseoCulture.None and is never read by the conversion methods shown
        /// here, so formatting uses the current thread culture.
        /// </summary>
        public DateTimeConvertor(string formatString)
        {
            this.format = formatString;
            this.culture = PaseoCulture.None;
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// FONCTION DE CONVERSION DE DATE STRING AU FORMAT PASEO
        /// </summary>
        /// <param name="inputDate">La date en entrée convertible en DateTime</param>
        /// <returns>La date au format PASEO</returns>
        public string ConvertToPaseoDateFormat(string inputDate)
        {
            DateTime result = new DateTime();
            if (DateTime.TryParse(inputDate, out result))
                return FormatDate(result);
            else
                return inputDate;
        }

        /// <summary>
        /// FONCTION DE CONVERSION DE DATETIME AU FORMAT PASEO
        /// </summary>
        /// <param name="inputDate">La date en entrée au format DateTime</param>
        /// <returns>La date au format PASEO</returns>
        public string ConvertToPaseoDateFormat(DateTime inputDate)
        {
            return FormatDate(inputDate);
        }

        /// <summary>
        /// FONCTION RETOURNANT UN DATETIME AVEC LA DATE CONTENU DANS LE STRING
        /// </summary>
        /// <param name="inputDate">La date du type horodatage </param>
        /// <returns>DateTime</returns>
        public DateTime GetDateFromString(string inputDate)
        {
            DateTime result = new DateTime();
            DateTime.TryParse(inputDate, out result);
            return result;
        }

        /// <summary>
        /// Méthode transformant un horadaragte PaseoStudio en DateTime
        /// </summary>
        /// <param name="inputDate">l'horodatage au format YYYYMMDDhhmmss</param>
        public DateTime ImportFromPaseoDateFormat(string inputDate)
        {
            int year;
            int month;
            int day;
            int hh;
            int mm;
            int ss;

            Match m =
                PaseoRegexObjects.PaseoDateTimeFormat.Match(inputDate);

            // When the pattern does not match, or a group is not numeric, the result is
            // DateTime.Now rather than an error.
            if (m.Success)
            {
                try
                {
                    Group group = m.Groups["Year"];
                    year = Convert.ToInt32(group.ToString());

                    group = m.Groups["Month"];
                    month = Convert.ToInt32(group.ToString());

                    group = m.Groups["Day"];
                    day = Convert.ToInt32(group.ToString());

                    group = m.Groups["Hours"];
                    if (group.Length > 0)
                        hh = Convert.ToInt32(group.ToString());
                    else
                        hh = 0;
                    group = m.Groups["Minutes"];
                    if (group.Length > 0)
                        mm = Convert.ToInt32(group.ToString());
                    else
                        mm = 0;
                    group = m.Groups["Seconds"];
                    if (group.Length > 0)
                        ss = Convert.ToInt32(group.ToString());
                    else
                        ss = 0;

                    // Only FormatException is caught; an out-of-range part such as month 13 makes
                    // this constructor throw ArgumentOutOfRangeException to the caller.
                    return new DateTime(year, month, day, hh, mm, ss);
                }
                catch (FormatException fe)
                {
                    Console.WriteLine(fe.Message);
                }
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Méthode transformant un horadaragte WMI en DateTime
        /// </summary>
        /// <param name="inputDate">l'horodatage au format yyyymmddhhmmss.ssssss+zzz</param>
        public DateTime GetDateWMIFromString(string inputDate)
        {
            int year;
            int month;
            int day;
            int hh;
            int mm;
            int ss;

            Match m = Regex.Match(inputDate, PaseoRegexObjects.GetWMIDateTime(), RegexOptions.IgnoreCase);

            if (m.Success)
            {
                try
                {
                    year = Convert.ToInt32(m.Groups["Year"].Value);
                    month = Convert.ToInt32(m.Groups["Month"].Value);
                    day = Convert.ToInt32(m.Groups["Day"].Value);
                    // Unlike the Paseo format, every time group is converted directly; an empty
                    // group makes Convert.ToInt32 return 0 rather than throw.
                    hh = Convert.ToInt32(m.Groups["Hours"].Value);
                    mm = Convert.ToInt32(m.Groups["Minutes"].Value);
                    ss = Convert.ToInt32(m.Groups["Seconds"].Value);

                    // Out-of-range fields throw ArgumentOutOfRangeException here, which the
                    // FormatException handler below does not catch.
                    return new DateTime(year, month, day, hh, mm, ss);
                }
                catch (FormatException fe)
                {
                    Console.WriteLine(fe.Message);
                }
            }

            // Fallback for no match or a non-numeric group: DateTime.Now, which cannot be told
            // apart from a real timestamp.
            return DateTime.Now;
        }
        #endregion

        #region Méthodes de culture et de formatage
        private void DisplayCultures()
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                Console.WriteLine(ci.Name);
            }
        }

        public string[] GetCulturePatterns(CultureInfo culture)
        {
            return culture.DateTimeFormat.GetAllDateTimePatterns();
        }

        public string[] GetCulturePatterns(PaseoCulture culture)
        {
            switch (culture)
            {
                case PaseoCulture.French:
                    return CultureInfo.GetCultureInfo("fr-FR").DateTimeFormat.GetAllDateTimePatterns();
                case PaseoCulture.English:
                    return CultureInfo.GetCultureInfo("en-GB").DateTimeFormat.GetAllDateTimePatterns();
                case PaseoCulture.American:
                    return CultureInfo.GetCultureInfo("en-US").DateTimeFormat.GetAllDateTimePatterns();
                // None and any unlisted value fall back to the invariant culture patterns.
                case PaseoCulture.None:
                default:
                    return CultureInfo.InvariantCulture.DateTimeFormat.GetAllDateTimePatterns();
            }
        }

        public string[] GetCulturePatterns()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();
        }

        public string FormatDate(DateTime source)
        {
            return FormatDate(source, format);
        }

        public string FormatDate()
        {
            return FormatDate(DateTime.Now, format);
        }

        /// <summary>
        /// Uses the current thread culture, so separators and month names in outputFormat vary by
        /// machine.
        /// </summary>
        public string FormatDate(DateTime source, string outputFormat)
        {
            return source.ToString(outputFormat);
        }

        /// <summary>
        /// Convertit un string contenant une date vers le format spécifié
        /// </summary>
        /// <param name="inputDate">La date d'entrée</param>
        /// <param name="inputFormat">Le format de la date d'entrée</param>
        /// <param name="outputFormat">Le format de sortie en string</param>
        /// <returns>la date au format spécifié en string</returns>
        public string FormatDate(string inputDate, string inputFormat, string outputFormat)
        {
            // The invariant culture is cloned because its DateTimeFormat is read-only; the copy
            // can take a custom pattern.
            CultureInfo culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            // The input is first matched exactly against inputFormat; inputs in other recognised
            // forms still parse through TryParse.
            culture.DateTimeFormat.LongDatePattern = inputFormat;

            DateTime outDate;
            bool parsed = DateTime.TryParseExact(inputDate, inputFormat,
                culture.DateTimeFormat, DateTimeStyles.None, out outDate)
                || DateTime.TryParse(inputDate,
                culture.DateTimeFormat,
                DateTimeStyles.None,
                out outDate);

            // An unparseable input comes back unchanged rather than in outputFormat.
            if (parsed)
                return outDate.ToString(outputFormat);
            else
                return inputDate;
        }
        #endregion

    }
}
