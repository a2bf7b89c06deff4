/*
 * Keeps a lookup table, built lazily, that links each named A2B pin to its GPIO mapping on three
 * device variants and to a numeric pin index. The IO_Mapping_Table getter builds the table on
 * first use, and every lookup method goes through that getter rather than the field. Lookups
 * search by pin name (the primary key), by pin index, or by a mapping value in a chosen column. A
 * failed lookup returns NA, -1 or "ALL".
 */
using System;
using System.Data;
using System.Linq;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Backing store for IO_Mapping_Table; read it through the property so the table is built
        /// before use.
        /// </summary>
        private static DataTable _io_mapping;

        /// <summary>
        /// IO mapping table, populated on first access
        /// </summary>
        public static DataTable IO_Mapping_Table
        {
            get
            {
                // The table is rebuilt when it is missing and also when it has no rows, so an
                // emptied table is filled again on its next access.
                if (_io_mapping == null || _io_mapping.Rows.Count == 0)
                {
                    _populateIOMappingTable();
                }
                return _io_mapping;
            }
        }

        private static void _populateIOMappingTable()
        {
            _io_mapping = new DataTable("IO_Mapping");
            DataColumn[] PrimaryKeyColumns = new DataColumn[4];
            
            // Column 0
            _io_mapping.Columns.Add("IO_PIN_NAME", typeof(string));
            PrimaryKeyColumns[0] = _io_mapping.Columns[0];
            // IO_PIN_NAME becomes the primary key, which is what lets Rows.Find look rows up by
            // pin name.
            _io_mapping.PrimaryKey = PrimaryKeyColumns;
            // Column 1
            _io_mapping.Columns.Add("IO_AD2425W", typeof(A2B_PIN_IO_MAPPING));
            // Column 2
            _io_mapping.Columns.Add("IO_AD2428W", typeof(A2B_PIN_IO_MAPPING));
            // Column 3
            _io_mapping.Columns.Add("IO_AD2426W_SUB", typeof(A2B_PIN_IO_MAPPING));
            // Column 4
            _io_mapping.Columns.Add("IO_PIN_INDEX", typeof(Int32));

            // Populate rows
            _io_mapping.Rows.Add(new object[]{"ALL", A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.GPIO0, A2B_PIN_IO_MAPPING.NA, 0});
            // IO_PIN_INDEX runs 0 to 12 in insertion order, so each index equals its row position.
            // Index 5 is GPIO7, not GPIO5.
            _io_mapping.Rows.Add(new object[]{"GPIO1", A2B_PIN_IO_MAPPING.GPIO1, A2B_PIN_IO_MAPPING.GPIO1,A2B_PIN_IO_MAPPING.GPIO1, 1});
            _io_mapping.Rows.Add(new object[]{"GPIO2", A2B_PIN_IO_MAPPING.GPIO2, A2B_PIN_IO_MAPPING.GPIO2, A2B_PIN_IO_MAPPING.GPIO2, 2});
            _io_mapping.Rows.Add(new object[]{"GPIO3", A2B_PIN_IO_MAPPING.GPIO3, A2B_PIN_IO_MAPPING.GPIO3, A2B_PIN_IO_MAPPING.GPIO3, 3});
            _io_mapping.Rows.Add(new object[]{"GPIO4", A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.GPIO0, 4});
            _io_mapping.Rows.Add(new object[]{"GPIO7", A2B_PIN_IO_MAPPING.GPIO7, A2B_PIN_IO_MAPPING.GPIO7, A2B_PIN_IO_MAPPING.GPIO7, 5});
            _io_mapping.Rows.Add(new object[]{"PDM0_DATA", A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.GPIO6, A2B_PIN_IO_MAPPING.GPIO6, 6});
            _io_mapping.Rows.Add(new object[]{"PDM0_CLK", A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.GPIO5, A2B_PIN_IO_MAPPING.GPIO5, 7});
            _io_mapping.Rows.Add(new object[]{"PDM0_DATA1", A2B_PIN_IO_MAPPING.GPIO5, A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.NA, 8});
            _io_mapping.Rows.Add(new object[]{"PDM0_CLK1", A2B_PIN_IO_MAPPING.GPIO6, A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.NA, 9});
            _io_mapping.Rows.Add(new object[]{"PDM0_CLK2", A2B_PIN_IO_MAPPING.GPIO0, A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.NA, 10});
            _io_mapping.Rows.Add(new object[]{"PDM0_DATA2", A2B_PIN_IO_MAPPING.GPIO4, A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.NA, 11});
            _io_mapping.Rows.Add(new object[]{"I2S3_SFS", A2B_PIN_IO_MAPPING.NA, A2B_PIN_IO_MAPPING.GPIO4, A2B_PIN_IO_MAPPING.GPIO4, 12});
        }
		
		/// <summary>
		/// colIndex should pick a mapping column (1 to 3). An unknown pinName yields NA and does
		/// not throw.
		/// </summary>
		private static A2B_PIN_IO_MAPPING FindPinIOMapping(string pinName, int colIndex)
        {
            A2B_PIN_IO_MAPPING ret = A2B_PIN_IO_MAPPING.NA;
            DataRow row = IO_Mapping_Table.Rows.Find(pinName);
            if (row != null)
            {
                ret = (A2B_PIN_IO_MAPPING)row[colIndex];
            }
            return ret;
        }

        /// <summary>
        /// Same as FindPinIOMapping but keyed on IO_PIN_INDEX through a Select filter. An unmatched
        /// index gives NA.
        /// </summary>
        private static A2B_PIN_IO_MAPPING FindIOMapFromPinNum(int pinNum, int colIndex)
        {
            A2B_PIN_IO_MAPPING ret = A2B_PIN_IO_MAPPING.NA;
            string strSearch = "IO_PIN_INDEX=" + pinNum;
            DataRow[] row = IO_Mapping_Table.Select(strSearch);
            if (row.Length != 0)
            {
                ret = (A2B_PIN_IO_MAPPING)row[0][colIndex];
            }
            return ret;
        }

        public static int FindRowIndexOfGpio(int columnIndex, A2B_PIN_IO_MAPPING eGPIO)
        {
            // Builds a filter such as "IO_AD2428W=<value>" that compares the chosen column with
            // the enum's integer value.
            string strSearch = IO_Mapping_Table.Columns[columnIndex].ColumnName + "=" + (int)eGPIO;
            int iIndex = -1;
            DataRow[] rowArray = IO_Mapping_Table.Select(strSearch);
            if (rowArray.Length != 0)
            {
                // Returns the position of the first match in row order. For example, column 2 with
                // GPIO4 matches only I2S3_SFS, so the result is 12. If nothing matches, the result
                // is -1.
                iIndex = IO_Mapping_Table.Rows.IndexOf(rowArray[0]);
            }
            return iIndex;
        }

        // Given the index, find the pin name
        public static string GetPinNameFromIndex(int index)
        {
            string strSearch = "IO_PIN_INDEX=" + index;
            // Unmatched indices fall back to "ALL", the name of row 0. For example, 4 gives
            // "GPIO4" and 99 gives "ALL".
            string strPinName = "ALL";
            DataRow[] row = IO_Mapping_Table.Select(strSearch);
            if (row.Length != 0)
            {
                strPinName = row[0][0].ToString();
            }
            return strPinName;
        }
    }
}
