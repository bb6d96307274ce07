/*
 * Enumerates the ODBC data sources and installed drivers on the machine through the native ODBC
 * and installer APIs. GetDataSourceNameList walks the data sources with SQLDataSources on a
 * temporary environment handle, and GetDataSourceName searches a fresh copy of that list on every
 * call. GetInstalledDriverList reads the driver names as one buffer of null-separated strings,
 * growing the buffer until the whole list fits, and then splits it. Nothing is cached, so each
 * call reflects the current configuration.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database
{
    /// <summary>
    /// Manager of ODBC DataSource Name
    /// </summary>
    public class PaseoODBCManager
    {
        #region Constantes de classe
        // Constantes ODBC
        private const ushort SQL_HANDLE_ENV = 1;

        private const short SQL_SUCCESS = 0;
        private const short SQL_SUCCESS_WITH_INFO = 1;
        private const short SQL_NO_DATA = 100;

        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const int SQL_OV_ODBC3 = 3;
        /// <summary>
        /// Passed on every call after the first to continue the enumeration from the last returned
        /// data source.
        /// </summary>
        private const short SQL_FETCH_NEXT = 1;
        private const short SQL_FETCH_FIRST = 32;

        /// <summary>
        /// Used both as the DSN buffer capacity and, in the first SQLDataSources call, as the
        /// direction argument; its value 32 is the same as SQL_FETCH_FIRST.
        /// </summary>
        private const int MAX_DSN_LENGTH = 32;
        #endregion

        #region Enumérations de classe
        /// <summary>
        /// Typed return of SQLInstallerError, so its result can be compared against named codes.
        /// </summary>
        private enum SQL_RETURN_CODE
        {
            SQL_ERROR = -1,
            SQL_INVALID_HANDLE = -2,
            SQL_SUCCESS = 0,
            SQL_SUCCESS_WITH_INFO = 1,
            SQL_STILL_EXECUTING = 2,
            SQL_NEED_DATA = 99,
            SQL_NO_DATA = 100
        }
        #endregion


        #region Method for import ODBC Methods
        /// <summary>
        /// ANSI entry point: each call writes one data source name and its description into the two
        /// StringBuilder buffers.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        private static extern short SQLDataSources(IntPtr EnvironmentHandle, 
                                                    short Direction, 
                                                    StringBuilder ServerName, 
                                                    short BufferLength1, 
                                                    ref short NameLength1Ptr, 
                                                    StringBuilder Description, 
                                                    short BufferLength2, 
                                                    ref short NameLength2Ptr);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLAllocHandle(ushort HandleType, 
                                                    int InputHandle, 
                                                    out IntPtr OutputHandle);

        [DllImport("odbc32.dll", SetLastError = true)]
        private static extern short SQLSetEnvAttr(IntPtr envHandle, 
                                                    ushort attribute, 
                                                    IntPtr attrValue, 
                                                    int stringLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLFreeHandle(ushort HandleType,
                                                    IntPtr InputHandle);

        /// <summary>
        /// Fills pszBuf with driver names, each ended by '\0', and reports the used length in
        /// pcbBufOut. A false return means the installer recorded an error.
        /// </summary>
        [DllImport("odbccp32.dll", SetLastError=true)]
        private static extern bool SQLGetInstalledDrivers([Out] char[] pszBuf, int cbBufMax, ref int pcbBufOut);

        [DllImport("odbccp32", CharSet=CharSet.Auto)]
        private static extern SQL_RETURN_CODE SQLInstallerError(int iError,
                                                                ref int pfErrorCode,
                                                                StringBuilder lpszErrorMsg,
                                                                int cbErrorMsgMax,
                                                                ref int pcbErrorMsg);
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of PaseoODBCManager
        /// </summary>
        public PaseoODBCManager()
        {
        }
        #endregion

        #region Public methods

        #region Get DataSource Name
        /// <summary>
        /// Get DataSource Name
        /// </summary>
        /// <param name="dataSourceName">DataSource name</param>
        /// <returns>Return the DataSource name with the name specified</returns>
        public static PaseoDataSourceName GetDataSourceName(string dataSourceName)
        {
            // The full list is rebuilt on each lookup, so a data source added after startup is
            // still found.
            List<PaseoDataSourceName> tmpDataSourceList = PaseoODBCManager.GetDataSourceNameList();

            // The comparison ignores case, so "sales" finds a data source named Sales. A null name
            // throws NullReferenceException once the list is non-empty.
            if (tmpDataSourceList.Count > 0)
                foreach (PaseoDataSourceName element in tmpDataSourceList)
                    if (element.Name.ToLower() == dataSourceName.ToLower())
                        return element;

            // Returns null when no data source matches.
            return null;
        }

        /// <summary>
        /// Get the DataSourceNameList (DSN)
        /// </summary>
        /// <remarks>
        /// ODBC DataSource Name
        /// </remarks>
        /// <returns>Return the DataSourceNameList</returns>
        public static List<PaseoDataSourceName> GetDataSourceNameList()
        {
            List<PaseoDataSourceName> paseoDataSourceNameList = new List<PaseoDataSourceName>();

            paseoDataSourceNameList.Clear();

            IntPtr environmentHandle = IntPtr.Zero;
            short retCode = 0;

            // Capacity 32 bounds the name; a longer name is truncated, which the driver manager
            // reports as SQL_SUCCESS_WITH_INFO, and the entry is still added.
            StringBuilder dsn = new StringBuilder(MAX_DSN_LENGTH);
            StringBuilder description = new StringBuilder(128);

            short dsnPTR = 0;
            short descPTR = 0;

            try
            {
                retCode = SQLAllocHandle(SQL_HANDLE_ENV, 0, out environmentHandle);

                if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO)
                    throw new Exception("Could not allocate ODBC Environment handle");

                retCode = SQLSetEnvAttr (environmentHandle, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0);
                if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO)
                    throw new Exception("Could not setup ODBC Environment handle");

                // Direction 32 has the value of SQL_FETCH_FIRST, so enumeration starts at the
                // first data source.
                retCode = SQLDataSources(environmentHandle, MAX_DSN_LENGTH, dsn, (short)dsn.Capacity, ref dsnPTR, description, (short)description.Capacity, ref descPTR);
                
                // SQL_NO_DATA on the first call means no data sources exist; the loop is then
                // skipped and an empty list is returned.
                if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO && retCode != SQL_NO_DATA)
                    throw new Exception("Error getting ODBC Data Sources");

                while (retCode == SQL_SUCCESS || retCode == SQL_SUCCESS_WITH_INFO)
                {
                    // Under ODBC, SQLDataSources returns the driver description in its second
                    // buffer, so that text serves as both Description and Driver.
                    // PaseoDatabaseManager later matches the Driver value against its patterns.
                    paseoDataSourceNameList.Add(new PaseoDataSourceName(dsn.ToString(), description.ToString(),description.ToString()));

                    retCode = SQLDataSources(environmentHandle, SQL_FETCH_NEXT, dsn, (short)dsn.Capacity, ref dsnPTR, description, (short)description.Capacity, ref descPTR);
                    
                    if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO && retCode != SQL_NO_DATA)
                        throw new Exception("Error getting ODBC Data Sources");
                }
            }
            finally
            {
                // The handle is freed on every path once allocated. An exception thrown from this
                // finally block replaces any exception already propagating.
                if (environmentHandle != IntPtr.Zero)
                {
                    retCode = SQLFreeHandle(SQL_HANDLE_ENV, environmentHandle);
                    if (retCode != SQL_SUCCESS && retCode != SQL_SUCCESS_WITH_INFO)
                        throw new Exception("Could not free ODBC Environment handle");
                }
            }


            return paseoDataSourceNameList;
        }
        #endregion

        #region Get ODBC Driver installed
        /// <summary>
        /// Get ODBC Driver installed
        /// </summary>
        /// <remarks>ODBC Driver installed</remarks>
        /// <returns>Return a PaseoODBCDriverInstalledList or null if none are present.</returns>
        public static List<PaseoODBCDriver> GetInstalledDriverList()
        {
            // Starts at 500 characters; the loop below doubles the buffer when the list fills it.
            char[] pszBuf = new char[500];
            int len = 0;
            bool res = true;

            List<PaseoODBCDriver> driversCollection = new List<PaseoODBCDriver>();

            driversCollection.Clear();

            res = SQLGetInstalledDrivers(pszBuf, pszBuf.Length, ref len);

            // A result of exactly Length-1 characters is taken to mean the list was cut off, so
            // the buffer doubles: 500, 1000, 2000, up to below 2^30. Arguments are evaluated left
            // to right, so the second argument already sees the new length.
            while((res) && (len > 0) && (len == pszBuf.Length -1) && (pszBuf.Length < Math.Pow(2,30)))
                res = SQLGetInstalledDrivers(pszBuf = new char[pszBuf.Length * 2], pszBuf.Length, ref len);

            // On failure, the first installer error record, index 1, supplies the code and message
            // if it can be read.
            if(!res)
            {
                // Cas d'une erreur de SQLInstallerError
                
                StringBuilder errmsg = new StringBuilder(512);
                int ercod = 0, cb = 0;
                SQL_RETURN_CODE n = SQLInstallerError(1, ref ercod, errmsg, errmsg.Capacity, ref cb);
                if(n == SQL_RETURN_CODE.SQL_SUCCESS)
                {
                    // Trims the builder to the reported message length before it is formatted into
                    // the exception.
                    errmsg.Length = cb;
                    throw new ApplicationException(string.Format("({0}) An error occured while attempting to call SQLGetInstalledDriers: {1}", ercod, errmsg));
                }
                else
                    throw new ApplicationException(string.Format("An error occured while attempting to call SQLGetInstalledDriers"));
            }

            int nameStart = 0;
            // nameEnd is the end of the current name, searched only within the first len-1 characters.
            // An empty list, where len is 1 or less, skips the loop.
            int nameEnd = System.Array.IndexOf(pszBuf, '\0', nameStart, len-1);
            
            // Trace of "A\0BB\0\0" with len 6: the first search finds index 1 and adds "A"; from 2
            // with count 4 it finds 4 and adds "BB"; from 5 with count 1 it finds 5; nameStart 5
            // is not below 5, so the loop ends.
            while(nameStart < len - 1)
            {
                // The driver name fills both the name and the description.
                driversCollection.Add(new PaseoODBCDriver(new string(pszBuf, nameStart, nameEnd-nameStart), new string(pszBuf, nameStart, nameEnd-nameStart)));
                nameStart = nameEnd+1;
                // The next search length is adjusted so that it never reaches past len-1. When no
                // further '\0' is found, nameEnd becomes -1.
                nameEnd = System.Array.IndexOf(pszBuf, '\0', nameStart, len-1 - nameEnd);
            }
            
            // When no names are parsed this returns an empty list, never null; failures throw
            // instead.
            return driversCollection;
        }
        #endregion
        #endregion
    }
}
