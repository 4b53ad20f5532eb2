/*
 * Checks the static DataSetReader helpers on one-row tables from Row, reading each column by index
 * or by name, with and without a default. The index readers turn text and bad values into null,
 * while a name read of bad text throws, and the default overloads give the default for nulls,
 * unparsable values, values out of range and unknown columns.
 */
using Net2IOTool.Model;
using System;
using System.Data;
using Xunit;

namespace Net2IOTool.Tests
{
    public class DataSetReaderTests
    {
        /// <summary>
        /// One row whose columns c0, c1, ... hold the values with their own types
        /// </summary>
        private static DataRow Row(params object[] values)
        {
            var table = new DataTable();
            // Each column takes the CLR type of its value, so text stays a string and 7L stays a
            // long; DBNull.Value is given a string column that holds a null.
            foreach (object value in values)
                table.Columns.Add("c" + table.Columns.Count, value is DBNull ? typeof(string) : value.GetType());
            return table.Rows.Add(values);
        }

        [Fact]
        public void ValidDataSetNeedsATable()
        {
            Assert.False(DataSetReader.IsValid(null));
            Assert.False(DataSetReader.IsValid(new DataSet()));
            var dataSet = new DataSet();
            dataSet.Tables.Add(new DataTable());
            Assert.True(DataSetReader.IsValid(dataSet));
        }

        [Fact]
        public void IntFieldParsesTextOnlyByIndex()
        {
            // By index, "42" parses to 42, "4x" and DBNull give null, and the long 7 narrows to 7.
            DataRow row = Row("42", "4x", DBNull.Value, 7L);
            Assert.Equal(42, DataSetReader.GetIntField(row, 0));
            Assert.Null(DataSetReader.GetIntField(row, 1));
            Assert.Null(DataSetReader.GetIntField(row, 2));
            Assert.Equal(7, DataSetReader.GetIntField(row, 3));
            // The same bad text read by column name throws instead of giving null.
            Assert.Throws<FormatException>(() => DataSetReader.GetIntField(row, "c1"));
        }

        [Fact]
        public void DefaultsStandForNullsBadValuesAndBadColumns()
        {
            DataRow row = Row("4x", "maybe", DBNull.Value, long.MaxValue);
            // "4x" cannot parse, so the default -1 comes back.
            Assert.Equal(-1, DataSetReader.GetIntField(row, 0, -1));
            // long.MaxValue does not fit an int, so the name read with a default gives -1 rather
            // than throwing.
            Assert.Equal(-1, DataSetReader.GetIntField(row, "c3", -1));
            // Index 9 is past the four columns and still gives the default.
            Assert.Equal(-1, DataSetReader.GetIntField(row, 9, -1));
            Assert.Equal(-1L, DataSetReader.getLongField(row, 1, -1L));
            // "maybe" is not boolean text, so the default true comes back.
            Assert.True(DataSetReader.GetBooleanField(row, 1, true));
            Assert.True(DataSetReader.GetBooleanField(row, "c2", true));
            Assert.Equal("none", DataSetReader.GetStringField(row, 2, "none"));
            Assert.Equal("none", DataSetReader.GetStringField(row, "missing", "none"));
            // A present value wins over the default, and text is returned as it stands.
            Assert.Equal("4x", DataSetReader.GetStringField(row, 0, "none"));
        }

        [Fact]
        public void DatesAreReadOnlyFromDateTimeValues()
        {
            var when = new DateTime(2026, 12, 1, 8, 30, 0);
            // The second column holds the same moment as text; the date readers do not parse it,
            // giving null or the default.
            DataRow row = Row(when, "2026-12-01 08:30:00", DBNull.Value);
            Assert.Equal(when, DataSetReader.GetDateField(row, 0));
            Assert.Equal(when, DataSetReader.GetDateField(row, "c0", DateTime.MinValue));
            Assert.Null(DataSetReader.GetDateField(row, 1));
            Assert.Equal(DateTime.MinValue, DataSetReader.GetDateField(row, 1, DateTime.MinValue));
            Assert.Equal(DateTime.MinValue, DataSetReader.GetDateField(row, 2, DateTime.MinValue));
        }
    }
}
