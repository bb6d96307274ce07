/*
 * Holds the catalogue of built-in formula functions in one static SortedList, mapping each
 * lowercase key to a FunctionContext that carries one or two Signature objects. Initialize fills
 * the list in a fixed order. GetContext, DisplaySignatures and GetFunctionNames each call
 * Initialize first when the list is still null, so no caller has to initialize it by hand. Lookups
 * only succeed with the lowercase key, while the display name kept in each context may use mixed
 * case. Each FunctionContext built here also looks up its own help text from the resources as it
 * is created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox	
{
    /// <summary>
    /// Process-wide registry of built-in functions, keyed by lowercase name and built lazily on
    /// first use.
    /// </summary>
    public class FunctionContextCollection
    {
        /// <summary>
        /// SortedList keeps entries ordered by key, so listings come out alphabetical by lowercase
        /// name.
        /// </summary>
        private static System.Collections.SortedList functionList;

        #region Initialize Functions Set

        /// <summary>
        /// Rebuilds the whole table; Add throws on a duplicate key, so each lowercase name may be
        /// registered once only.
        /// </summary>
        public static void Initialize()
        {
            // The new list is assigned before any entry is added. If an Add throws partway
            // through, the field keeps a partly filled list, and the lazy null checks will not
            // rebuild it.
            functionList = new System.Collections.SortedList();

            // Trignonométrie
            functionList.Add("sin", new FunctionContext("Sin", FunctionGroup.Math, new Signature("$Sin(double angle)", 1)));
            // The two-argument Signature constructor gives a Numeric return type and the
            // placeholder help text, which the FunctionContext constructor then replaces. The
            // count matches the parameters in the text, 1 for "$Cos(double angle)".
            functionList.Add("cos", new FunctionContext("Cos", FunctionGroup.Math, new Signature("$Cos(double angle)", 1)));
            functionList.Add("tan", new FunctionContext("Tan", FunctionGroup.Math, new Signature("$Tan(double angle)", 1)));
            functionList.Add("sec", new FunctionContext("Sec", FunctionGroup.Math, new Signature("$Sec(double angle)", 1)));
            functionList.Add("csc", new FunctionContext("Csc", FunctionGroup.Math, new Signature("$Csc(double angle)", 1)));
            functionList.Add("cot", new FunctionContext("Cot", FunctionGroup.Math, new Signature("$Cot(double angle)", 1)));
            // The key and the display name are separate strings. Here the key is "asin" and the
            // name is "aSin"; GetContext needs "asin".
            functionList.Add("asin", new FunctionContext("aSin", FunctionGroup.Math, new Signature("$aSin(double value)", 1)));
            functionList.Add("acos", new FunctionContext("aCos", FunctionGroup.Math, new Signature("$aCos(double value)", 1)));
            functionList.Add("atan", new FunctionContext("aTan", FunctionGroup.Math, new Signature("$aTan(double value)", 1)));
            // The hyperbolic entries follow the same one-argument, Numeric pattern as the basic
            // trigonometric ones.
            functionList.Add("sinh", new FunctionContext("Sinh", FunctionGroup.Math, new Signature("$Sinh(double angle)", 1)));
            functionList.Add("cosh", new FunctionContext("Cosh", FunctionGroup.Math, new Signature("$Cosh(double angle)", 1)));
            functionList.Add("tanh", new FunctionContext("Tanh", FunctionGroup.Math, new Signature("$Tanh(double angle)", 1)));

            // Autres fonctions courantes
            functionList.Add("abs", new FunctionContext("Abs", FunctionGroup.Math, new Signature("$Abs(decimal value)", 1)));
            // Abs declares decimal and the others double, but only the signature text differs;
            // every entry in this block returns Numeric.
            functionList.Add("sqrt", new FunctionContext("Sqrt", FunctionGroup.Math, new Signature("$Sqrt(double value)", 1)));
            functionList.Add("ceil", new FunctionContext("Ceil", FunctionGroup.Math, new Signature("$Ceil(double value)", 1)));
            functionList.Add("floor", new FunctionContext("Floor", FunctionGroup.Math, new Signature("$Floor(double value)", 1)));
            functionList.Add("exp", new FunctionContext("Exp", FunctionGroup.Math, new Signature("$Exp(double powerValue)", 1)));

            // Logarithmiques
            functionList.Add("log10", new FunctionContext("Log10", FunctionGroup.Math, new Signature("$Log10(double value)", 1)));
            // Overloaded functions register the longer form first; it receives the help text
            // through the constructor, the shorter form through AddSignature.
            FunctionContext nLog = new FunctionContext("Log", FunctionGroup.Math, new Signature("$Log(double value, int newBase)", 2));
            // The one-argument form sets Numeric explicitly and takes the context's help text
            // inside AddSignature, so both Log forms show the same help.
            nLog.AddSignature(PaseoCustomType.Numeric, "$Log(double value)", 1);
            // Both Log forms sit under the single key "log". Within the entry, only
            // ParametersNumber tells them apart: 2 for the form with a base, 1 for the form
            // without.
            functionList.Add("log", nLog);

            // Maximum and Minimum
            functionList.Add("max", new FunctionContext("Max", FunctionGroup.Math, new Signature("$Max(decimal value1, decimal value2)", 2)));
            // Max and Min take exactly two arguments; no longer form is registered.
            functionList.Add("min", new FunctionContext("Min", FunctionGroup.Math, new Signature("$Min(decimal value1, decimal value2)", 2)));

            // Puissance
            functionList.Add("pow", new FunctionContext("Pow", FunctionGroup.Math, new Signature("$Pow(double value, double power)", 2)));

            // Round
            FunctionContext fncRound = new FunctionContext("Round", FunctionGroup.Math, new Signature("$Round(double value, int digits)", 2));
            // Round follows the same pattern as Log: the two-argument form comes first and the
            // one-argument form is added to it.
            fncRound.AddSignature(PaseoCustomType.Numeric, "$Round(double value)", 1);
            functionList.Add("round", fncRound);

            // Mathematical constant
            functionList.Add("e", new FunctionContext("E", FunctionGroup.Math, new Signature("$E()", 0)));
            // Constants are registered as zero-argument functions, so their signature text ends in
            // empty brackets and ParametersNumber is 0.
            functionList.Add("pi", new FunctionContext("PI", FunctionGroup.Math, new Signature("$PI()", 0)));

            // FONCTIONS DATE

            // Date retrieval
            functionList.Add("now", new FunctionContext("Now", FunctionGroup.Date, new Signature("$now()", PaseoCustomType.Date, 0)));
            // The date entries use the three-argument Signature constructor to set a return type
            // other than Numeric. The text "$now()" is lowercase while the display name is "Now";
            // the two are never compared here.
            functionList.Add("today", new FunctionContext("Today", FunctionGroup.Date, new Signature("$Today()", PaseoCustomType.Date, 0)));

            // Year, Month and Day sit in the Date group but return Numeric. The group and the
            // return type are set independently.
            functionList.Add("year", new FunctionContext("Year", FunctionGroup.Date, new Signature("$Year()", PaseoCustomType.Numeric, 0)));
            functionList.Add("month", new FunctionContext("Month", FunctionGroup.Date, new Signature("$Month()", PaseoCustomType.Numeric, 0)));
            functionList.Add("day", new FunctionContext("Day", FunctionGroup.Date, new Signature("$Day()", PaseoCustomType.Numeric, 0)));

            functionList.Add("time", new FunctionContext("Time", FunctionGroup.Date, new Signature("$Time()", PaseoCustomType.Date, 0)));
            functionList.Add("hours", new FunctionContext("Hours", FunctionGroup.Date, new Signature("$Hours()", PaseoCustomType.Numeric, 0)));
            functionList.Add("minutes", new FunctionContext("Minutes", FunctionGroup.Date, new Signature("$Minutes()", PaseoCustomType.Numeric, 0)));
            functionList.Add("seconds", new FunctionContext("Seconds", FunctionGroup.Date, new Signature("$Seconds()", PaseoCustomType.Numeric, 0)));
            // The key, name and text all use the spelling "miliseconds", and GetContext only finds
            // the entry under that exact key.
            functionList.Add("miliseconds", new FunctionContext("Miliseconds", FunctionGroup.Date, new Signature("$Miliseconds()", PaseoCustomType.Numeric, 0)));

            // DayOfWeek returns Text, while its neighbour DayOfYear returns Numeric.
            functionList.Add("dayofweek", new FunctionContext("DayOfWeek", FunctionGroup.Date, new Signature("$DayOfWeek()", PaseoCustomType.Text, 0)));
            functionList.Add("dayofyear", new FunctionContext("DayOfYear", FunctionGroup.Date, new Signature("$DayOfYear()", PaseoCustomType.Numeric, 0)));

            functionList.Add("mindate", new FunctionContext("MinDate", FunctionGroup.Date, new Signature("$MinDate()", PaseoCustomType.Date, 0)));
            functionList.Add("maxdate", new FunctionContext("MaxDate", FunctionGroup.Date, new Signature("$MaxDate()", PaseoCustomType.Date, 0)));

            functionList.Add("monthname", new FunctionContext("MonthName", FunctionGroup.Date, new Signature("$MonthName(int monthNumber)", PaseoCustomType.Text, 1)));
            // DayName takes three numeric arguments, so its count is 3.
            functionList.Add("dayname", new FunctionContext("DayName", FunctionGroup.Date, new Signature("$DayName(int yearNumber, int monthNumber, int dayNumber)", PaseoCustomType.Text, 3)));
            // FmtDate is declared with a Date return type even though it takes a format string.
            functionList.Add("fmtdate", new FunctionContext("FmtDate", FunctionGroup.Date, new Signature("$FmtDate(datetime date, string formatString)", PaseoCustomType.Date, 2)));

            // Date mathematics
            FunctionContext nAddDays = new FunctionContext("AddDays", FunctionGroup.Date, new Signature("$AddDays(datetime date, int daysToAdd)", PaseoCustomType.Date, 2));
            // Each Add function has a two-argument form with an explicit date and a one-argument
            // form without it. Both forms return Date and share the help text of the function.
            nAddDays.AddSignature(PaseoCustomType.Date, "$AddDays(int daysToAdd)", 1);
            functionList.Add("adddays", nAddDays);
            FunctionContext nAddMonths = new FunctionContext("AddMonths", FunctionGroup.Date, new Signature("$AddMonths(datetime date, int monthsToAdd)", PaseoCustomType.Date, 2));
            nAddMonths.AddSignature(PaseoCustomType.Date, "$AddMonths(int monthsToAdd)", 1);
            functionList.Add("addmonths", nAddMonths);
            FunctionContext nAddYears = new FunctionContext("AddYears", FunctionGroup.Date, new Signature("$AddYears(datetime date, int yearsToAdd)", PaseoCustomType.Date, 2));
            nAddYears.AddSignature(PaseoCustomType.Date, "$AddYears(int yearsToAdd)", 1);
            functionList.Add("addyears", nAddYears);
            FunctionContext nAddHours = new FunctionContext("AddHours", FunctionGroup.Date, new Signature("$AddHours(datetime date, int hoursToAdd)", PaseoCustomType.Date, 2));
            nAddHours.AddSignature(PaseoCustomType.Date, "$AddHours(int hoursToAdd)", 1);
            functionList.Add("addhours", nAddHours);
            FunctionContext nAddMinutes = new FunctionContext("AddMinutes", FunctionGroup.Date, new Signature("$AddMinutes(datetime date, int minutesToAdd)", PaseoCustomType.Date, 2));
            nAddMinutes.AddSignature(PaseoCustomType.Date, "$AddMinutes(int minutesToAdd)", 1);
            functionList.Add("addminutes", nAddMinutes);
            // Keys for this family are the lowercase display names, for example "addseconds" for
            // "AddSeconds".
            FunctionContext nAddSeconds = new FunctionContext("AddSeconds", FunctionGroup.Date, new Signature("$AddSeconds(datetime date, int secondsToAdd)", PaseoCustomType.Date, 2));
            nAddSeconds.AddSignature(PaseoCustomType.Date, "$AddSeconds(int secondsToAdd)", 1);
            functionList.Add("addseconds", nAddSeconds);

            // Fonctions de CONVERSION

            functionList.Add("evaluate", new FunctionContext("Evaluate", FunctionGroup.System, new Signature("$Evaluate(string expression)", PaseoCustomType.Text, 1)));

            // Every conversion function takes one argument. The return type follows the target:
            // Numeric for the numeric converters, Date for cDateTime and cOADate, and Text for
            // cStr.
            functionList.Add("cdbl", new FunctionContext("cDbl", FunctionGroup.Convert, new Signature("$cDbl(string value)", PaseoCustomType.Numeric, 1)));
            functionList.Add("cint", new FunctionContext("cInt", FunctionGroup.Convert, new Signature("$cInt(string value)", PaseoCustomType.Numeric, 1)));
            functionList.Add("clong", new FunctionContext("cLong", FunctionGroup.Convert, new Signature("$cLong(string value)", PaseoCustomType.Numeric, 1)));
            functionList.Add("cuint", new FunctionContext("cUInt", FunctionGroup.Convert, new Signature("$cUInt(string value)", PaseoCustomType.Numeric, 1)));
            functionList.Add("culong", new FunctionContext("cULong", FunctionGroup.Convert, new Signature("$cULong(string value)", PaseoCustomType.Numeric, 1)));

            functionList.Add("cdatetime", new FunctionContext("cDateTime", FunctionGroup.Convert, new Signature("$cDateTime(string value)", PaseoCustomType.Date, 1)));
            functionList.Add("coadate", new FunctionContext("cOADate", FunctionGroup.Convert, new Signature("$cOADate(string value)", PaseoCustomType.Date, 1)));

            // cStr is the only conversion here that returns Text, and its signature declares a
            // double argument rather than a string.
            functionList.Add("cstr", new FunctionContext("cStr", FunctionGroup.Convert, new Signature("$cStr(double value)", PaseoCustomType.Text, 1)));

            // Fonctions de Texte

            functionList.Add("substring", new FunctionContext("SubString", FunctionGroup.Text, new Signature("$SubString(string input, int startIndex, int length)", PaseoCustomType.Text, 3)));
            // Left's second argument is declared as a length, while Right's is declared as
            // startIndex, as their signature texts show.
            functionList.Add("left", new FunctionContext("Left", FunctionGroup.Text, new Signature("$Left(string input, int length)", PaseoCustomType.Text, 2)));
            functionList.Add("right", new FunctionContext("Right", FunctionGroup.Text, new Signature("$Right(string input, int startIndex)", PaseoCustomType.Text, 2)));
            functionList.Add("trim", new FunctionContext("Trim", FunctionGroup.Text, new Signature("$Trim(string input)", PaseoCustomType.Text, 1)));
            functionList.Add("ltrim", new FunctionContext("lTrim", FunctionGroup.Text, new Signature("$lTrim(string input)", PaseoCustomType.Text, 1)));
            functionList.Add("rtrim", new FunctionContext("rTrim", FunctionGroup.Text, new Signature("$rTrim(string input)", PaseoCustomType.Text, 1)));
            // Chr takes a byte and returns Text; Ascii takes a char and returns Numeric, so the
            // two mirror each other.
            functionList.Add("chr", new FunctionContext("Chr", FunctionGroup.Text, new Signature("$Chr(byte value)", PaseoCustomType.Text, 1)));
            functionList.Add("ascii", new FunctionContext("Ascii", FunctionGroup.Text, new Signature("$Ascii(char value)", PaseoCustomType.Numeric, 1)));
            
            // The three-argument IndexOf receives its help text through the constructor; the
            // two-argument form, added next, receives the same text through AddSignature.
            FunctionContext nIndexOf = new FunctionContext("IndexOf", FunctionGroup.Text, new Signature("$IndexOf(string input, string stringToFind, int startIndex)", PaseoCustomType.Numeric, 3));
            nIndexOf.AddSignature(PaseoCustomType.Numeric, "$IndexOf(string input, string stringToFind)", 2);
            functionList.Add("indexof", nIndexOf);
            
            // The display names keep the forms "Ucase" and "Lcase", while their keys are "ucase"
            // and "lcase".
            functionList.Add("ucase", new FunctionContext("Ucase", FunctionGroup.Text, new Signature("$Ucase(string input)", PaseoCustomType.Text, 1)));
            functionList.Add("lcase", new FunctionContext("Lcase", FunctionGroup.Text, new Signature("$Lcase(string input)", PaseoCustomType.Text, 1)));
            functionList.Add("replace", new FunctionContext("Replace", FunctionGroup.Text, new Signature("$Replace(string input, string stringToFind, string replaceString)", PaseoCustomType.Text, 3)));
            functionList.Add("length", new FunctionContext("Length", FunctionGroup.Text, new Signature("$Length(string input)", PaseoCustomType.Numeric, 1)));

            // Fonctions Système

            functionList.Add("iif", new FunctionContext("Iif", FunctionGroup.System, new Signature("$Iif(string condition, string ValueIfTrue, string ValueIfFalse)", PaseoCustomType.All, 3)));

            // Both table functions take a table name as their single argument and return Numeric.
            functionList.Add("gettablesize", new FunctionContext("GetTableSize", FunctionGroup.System, new Signature("$GetTableSize(string TableName)", PaseoCustomType.Numeric, 1)));
            functionList.Add("gettablelastindex", new FunctionContext("GetTableLastIndex", FunctionGroup.System, new Signature("$GetTableLastIndex(string TableName)", PaseoCustomType.Numeric, 1)));
        }

        #endregion Initialize Functions Set

        /// <summary>
        /// Exact, case-sensitive key match: "Round" finds nothing, "round" finds the entry. Returns
        /// null for unknown names.
        /// </summary>
        public static FunctionContext GetContext(string functionName)
        {
            // The lazy check is not synchronized, so two first callers on different threads may
            // both build the table.
            if (functionList == null)
                Initialize();

            // SortedList.ContainsKey throws ArgumentNullException for a null key, so a null
            // functionName fails here instead of returning null.
            if(functionList.ContainsKey(functionName))
                return (FunctionContext) functionList[functionName];

            // When the name is unknown, callers get null rather than an exception.
            return null;
        }

        /// <summary>
        /// Writes every signature to the console, grouped by function in key order.
        /// </summary>
        public static void DisplaySignatures()
        {
            // Uses the same lazy, unsynchronized initialization as GetContext.
            if (functionList == null)
                Initialize();

            // Values come out in sorted key order. For example, "abs" is listed before "acos",
            // which comes before "adddays".
            foreach (FunctionContext ctx in functionList.Values)
            {
                // Signatures print in the order they were added, so an overloaded function shows
                // its longer form before its shorter one.
                foreach (Signature signature in ctx.Signatures)
                {
                    // Each line is built by Signature.ToString, which pads the columns so the
                    // listing lines up.
                    System.Console.WriteLine(signature.ToString());
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call, so changing the result does not change the registry.
        /// </summary>
        public static System.Collections.ArrayList GetFunctionNames()
        {
            System.Collections.ArrayList tmpList = new System.Collections.ArrayList();

            // Initializing after the list has been created does not matter, because tmpList is
            // only filled afterwards.
            if (functionList == null)
                Initialize();

            // Returns display names such as "aSin", in the alphabetical order of their lowercase
            // keys.
            foreach (FunctionContext ctx in functionList.Values)
            {
                // Adds the display name, not the key. Passing a name such as "aSin" back to
                // GetContext finds nothing, because lookups need the key "asin".
                tmpList.Add(ctx.Name);
            }

            // The result has one name per registered function, with overloaded functions listed
            // once each.
            return tmpList;
        }
    }
}
