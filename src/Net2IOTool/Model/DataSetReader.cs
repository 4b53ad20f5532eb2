/*
 * Static helpers that read typed values out of DataRow cells; Net2XS uses them to turn Net2 query
 * results into board, input and output fields. Each value type (int, string, long, DateTime, bool)
 * has four overloads: by column index or by column name, and either nullable or with a default.
 * The nullable form returns null for DBNull and lets conversion, index and name errors throw. The
 * default form calls the nullable one and turns null, or any exception at all, into the caller's
 * default. IsValid guards access to Tables[0], and ToString dumps a whole DataSet as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Net2IOTool.Model
{
	/// <summary>
	/// Utility class for extracting values from a DataSet
	/// </summary>
	public static class DataSetReader
	{
		/// <summary>
		/// Determines if a DataSet is valid
		/// </summary>
		/// <param name="dataset">DataSet to check</param>
		/// <returns>true - if valid, otherwise false</returns>
		public static bool IsValid(DataSet dataset)
		{
			// True as soon as there is one table, even if it has no rows, so callers that read
			// Rows[0] must also check Rows.Count.
			return (dataset != null && dataset.Tables != null && dataset.Tables.Count > 0);
        }

        #region GetIntField
        /// <summary>
        /// A string cell is parsed with TryParse, so "12" gives 12 and "abc" gives null instead of
        /// throwing. Any other type goes through Convert.ToInt32, which can throw on overflow or an
        /// unconvertible type and rounds halves to even (2.5 gives 2, 3.5 gives 4). A bad index
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static Nullable<int> GetIntField(DataRow row, int fldIdx)
        {
            if (row[fldIdx] == DBNull.Value)
                return null;
            if (row[fldIdx].GetType() == typeof(string)) // data could be a string as it has come direct from the card's database
            {
                int value;
                if (Int32.TryParse((string)row[fldIdx], out value))
                    return value;
                return null;
            }
            return Convert.ToInt32(row[fldIdx]);
        }

        /// <summary>
        /// Unlike the index overload there is no TryParse step, so a string cell such as "abc"
        /// makes Convert.ToInt32 throw FormatException. An unknown column name throws
        /// ArgumentException.
        /// </summary>
        public static Nullable<int> GetIntField(DataRow row, string fld)
        {
            if (row[fld] == DBNull.Value)
                return null;
            return Convert.ToInt32(row[fld]);
        }

        /// <summary>
        /// Any exception from the lookup or conversion is swallowed, so a bad index, a DBNull or an
        /// unparsable value all give defaultValue. For example, (row, 2, -1) on a DBNull cell
        /// returns -1.
        /// </summary>
        public static int GetIntField(DataRow row, int fldIdx, int defaultValue)
        {
            try
            {
                Nullable<int> value = GetIntField(row, fldIdx);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static int GetIntField(DataRow row, string fld, int defaultValue)
        {
            try
            {
                Nullable<int> value = GetIntField(row, fld);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region GetStringField
        /// <summary>
        /// DBNull maps to null, not to an empty string, which is what lets the default overloads
        /// substitute their own text; an empty string in the cell is returned as it is.
        /// </summary>
        public static string GetStringField(DataRow row, int fldIdx)
        {
            if (row[fldIdx] == DBNull.Value)
                return null;
            return Convert.ToString(row[fldIdx]);
        }

        public static string GetStringField(DataRow row, string fld)
        {
            if (row[fld] == DBNull.Value)
                return null;
            return Convert.ToString(row[fld]);
        }

        /// <summary>
        /// Only DBNull or an exception yields defaultValue. For example, Net2XS passes "Input 3"
        /// and gets it back only when the Name cell is DBNull, not when it holds "".
        /// </summary>
        public static string GetStringField(DataRow row, int fldIdx, string defaultValue)
        {
            try
            {
                string value = GetStringField(row, fldIdx);
                if (value == null)
                    return defaultValue;
                return value;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static string GetStringField(DataRow row, string fld, string defaultValue)
        {
            try
            {
                string value = GetStringField(row, fld);
                if (value == null)
                    return defaultValue;
                return value;
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region getLongField
        /// <summary>
        /// As with the name-based int reader there is no string parsing step; every non-DBNull cell
        /// goes straight through Convert.ToInt64.
        /// </summary>
        public static Nullable<long> getLongField(DataRow row, int fldIdx)
        {
            if (row[fldIdx] == DBNull.Value)
                return null;
            return Convert.ToInt64(row[fldIdx]);
        }

        public static Nullable<long> getLongField(DataRow row, string fld)
        {
            if (row[fld] == DBNull.Value)
                return null;
            return Convert.ToInt64(row[fld]);
        }

        public static long getLongField(DataRow row, int fldIdx, long defaultValue)
        {
            try
            {
                Nullable<long> value = getLongField(row, fldIdx);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static long getLongField(DataRow row, string fld, long defaultValue)
        {
            try
            {
                Nullable<long> value = getLongField(row, fld);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region GetDateField
        /// <summary>
        /// Any cell whose runtime type is not DateTime, including a date held as text, gives null
        /// rather than being parsed, so the cast below is only reached for DateTime values.
        /// </summary>
        public static Nullable<DateTime> GetDateField(DataRow row, int fldIdx)
        {
            if (row[fldIdx] == DBNull.Value || row[fldIdx].GetType().Name.Equals("DateTime") == false)
                return null;
            return (DateTime)row[fldIdx];
        }

        public static Nullable<DateTime> GetDateField(DataRow row, string fld)
        {
            if (row[fld] == DBNull.Value || row[fld].GetType().Name.Equals("DateTime") == false)
                return null;
            return (DateTime)row[fld];
        }

        public static DateTime GetDateField(DataRow row, int fldIdx, System.DateTime defaultValue)
        {
            try
            {
                Nullable<DateTime> value = GetDateField(row, fldIdx);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static DateTime GetDateField(DataRow row, string fld, System.DateTime defaultValue)
        {
            try
            {
                Nullable<DateTime> value = GetDateField(row, fld);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        #region GetBooleanField
        /// <summary>
        /// Convert.ToBoolean treats any nonzero number as true and accepts "True" or "False" in any
        /// case; other strings throw FormatException, which only the default overloads catch.
        /// </summary>
        public static Nullable<bool> GetBooleanField(DataRow row, int fldIdx)
        {
            if (row[fldIdx] == DBNull.Value)
                return null;
            return Convert.ToBoolean(row[fldIdx]);
        }

        public static Nullable<bool> GetBooleanField(DataRow row, string fld)
        {
            if (row[fld] == DBNull.Value)
                return null;
            return Convert.ToBoolean(row[fld]);
        }

        public static bool GetBooleanField(DataRow row, int fldIdx, bool defaultValue)
        {
            try
            {
                Nullable<bool> value = GetBooleanField(row, fldIdx);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }

        public static bool GetBooleanField(DataRow row, string fld, bool defaultValue)
        {
            try
            {
                Nullable<bool> value = GetBooleanField(row, fld);
                if (value == null)
                    return defaultValue;
                return value.Value;
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion

        /// <summary>
        /// Converts a dataset into a readable record
        /// </summary>
        /// <param name="dataset">DataSet to convert</param>
        public static string ToString(DataSet dataset)
        {
            // A null DataSet gives the literal text "null", not an empty string.
            if (dataset == null)
                return "null";
            List<string> info = new List<string>();
            foreach (DataTable table in dataset.Tables)
            {
                info.Add("Table: " + table.TableName);
                // Columns are listed through each DataColumn's text form, joined by commas.
                info.Add("  columns: " + string.Join(", ", table.Columns.Cast<DataColumn>()));
                int idx = 0;
                // The row counter starts at 0 for each table because idx is declared inside the
                // table loop.
                foreach (DataRow row in table.Rows)
                {
                    List<string> fields = new List<string>();
                    for (int fldIdx = 0; fldIdx < table.Columns.Count; ++fldIdx)
                        fields.Add(row[fldIdx].ToString());
                    info.Add(string.Format("  row #{0}: {1}", idx++, string.Join(", ", fields)));
                }
            }
            // Each table header, column list and row ends up on its own line.
            return string.Join("\n", info);
        }
	}
}
