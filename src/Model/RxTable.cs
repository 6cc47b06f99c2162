/*
 * Keeps an editable printer table as a DataTable of string columns alongside a list of parameter
 * descriptors. It enforces row-count limits and a unique first column when rows are added or
 * removed. Flag bits in the Flags text drive the read-only, mandatory, read-before-write and admin
 * properties. Row operations report problems through OperationResult rather than throwing, except
 * the key check in AddRow. Lookup and removal by id filter on a column named "Id", so that name
 * must have come from a descriptor's Description.
 */
using TalbeVex.SelvoMex.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TalbeVex.SelvoMex.Model
{
    public class RxTable : IDataAction
    {
        private bool adminLevel;
        private DataTable _table;

        public RxTable()
        {
            _table = new DataTable();
            ColumnTypes = new List<PrinterParamBase>();
            Id = string.Empty;
            MinRowsNumber = 0;
            MaxRowsNumber = 100; //default
            SelectedForWrite = true;
        }

        /// <summary>
        /// Index-aligned with Columns because AddColumn appends to both in the same call.
        /// </summary>
        public List<PrinterParamBase> ColumnTypes { get; set; }
        public bool IsDifferentFromOriginal { get; set; }
        public string Id { get; set; }
        public string Description { get; set; }
        public int? MinRowsNumber { get; set; }
        public int? MaxRowsNumber { get; set; }
        public int? TemplateRowsNumber { get; set; }
        public int? Applicability { get; set; }
        public string Flags { get; set; }
        public string FamilyCode { get; set; }
        public string FamilyDescription { get; set; }
        public int FWIndex { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }

        public bool ReadOnly
        {
            get
            {
                // Flags is parsed as a decimal integer bitmask, where 1 is read-only, 2 mandatory,
                // 4 read-before-write and 8 admin. Flags "5" makes ReadOnly and ReadBeforeWrite
                // true. Non-numeric Flags makes int.Parse throw FormatException from these
                // getters.
                if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0
                    && (int.Parse(Flags) & 1) != 0)
                {
                    return true;
                }

                return false;
            }
        }
        public bool Mandatory
        {
            get
            {
                if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0
                    && (int.Parse(Flags) & 2) != 0)
                {
                    return true;
                }

                return false;
            }
        }
        public bool ReadBeforeWrite
        {
            get
            {
                if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0
                    && (int.Parse(Flags) & 4) != 0)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// When Flags is set, bit 8 alone decides, and the value assigned through the setter is
        /// ignored. The stored value is returned only when Flags is null or empty.
        /// </summary>
        public bool AdminLevel
        {
            get
            {
                if (!string.IsNullOrEmpty(Flags) && Flags.Length > 0)
                {
                    if ((int.Parse(Flags) & 8) != 0)
                    {
                        return true;
                    }

                    return false;
                }
                else
                {
                    return adminLevel;
                }
            }
            set { adminLevel = value; }
        }
        public bool SelectedForWrite { get; set; }

        public DataTable Table
        {
            get { return _table; }
        }

        public DataColumnCollection Columns
        {
            get { return _table.Columns; }
        }

        public DataRowCollection Rows
        {
            get { return _table.Rows; }
        }

        /// <summary>
        /// Each column is typed string and named by the descriptor's Description. A name already in
        /// use makes Columns.Add throw after the descriptor is already in ColumnTypes.
        /// </summary>
        public void AddColumn(PrinterParamBase column)
        {
            ColumnTypes.Add(column);
            _table.Columns.Add(column.Description, typeof(string));
        }

        public OperationResult AddRow(params object[] values)
        {
            var isOperationSuccesfull = false;

            if (Rows == null)
            {
                return new OperationResult(isOperationSuccesfull, "Row Number is <null>");
            }

            // Comparing with a null MaxRowsNumber is false in C#, so a null maximum means no upper
            // limit. With the default of 100, the 101st row is refused.
            if (Rows.Count >= MaxRowsNumber)
            {
                return new OperationResult(isOperationSuccesfull, "Max Row Number Reached");
            }

            if (values == null)
            {
                return new OperationResult(isOperationSuccesfull, "Impossible to add <null> values");
            }

            // Uniqueness compares the text of the first cell with values[0].ToString(). Adding "7"
            // when a row starting with "7" exists gives "Duplicate Key Error". This check sits
            // outside the try block.
            if (_table.AsEnumerable().Where(x => x.ItemArray[0].ToString() == values[0].ToString()).ToArray().Length > 0)
            {
                return new OperationResult(isOperationSuccesfull, "Duplicate Key Error");
            }

            try
            {
                // The DataTable may reject the values, for example when there are more values than
                // columns. The exception message is returned instead of thrown.
                _table.Rows.Add(values);
                isOperationSuccesfull = true;
            }
            catch (Exception ex)
            {
                return new OperationResult(isOperationSuccesfull, ex.Message);
            }

            return new OperationResult(isOperationSuccesfull);
        }

        public OperationResult RemoveRow(int index)
        {
            var isOperationSuccesfull = false;

            if (Rows == null)
            {
                return new OperationResult(isOperationSuccesfull, "Row Number is <null>");
            }

            // The row count is checked before removal. With MinRowsNumber 0, removal from an empty
            // table is refused, and a null minimum means no lower limit.
            if (Rows.Count <= MinRowsNumber)
            {
                return new OperationResult(isOperationSuccesfull, "Min Row Number Reached");
            }

            try
            {
                _table.Rows.RemoveAt(index);
                isOperationSuccesfull = true;
            }
            catch (Exception ex)
            {
                return new OperationResult(isOperationSuccesfull, ex.Message);
            }

            return new OperationResult(isOperationSuccesfull);
        }

        public OperationResult RemoveRow(string id)
        {
            var isOperationSuccesfull = false;

            if (Rows == null)
            {
                return new OperationResult(isOperationSuccesfull, "Row Number is <null>");
            }

            if (Rows.Count <= MinRowsNumber)
            {
                return new OperationResult(isOperationSuccesfull, "Min Row Number Reached");
            }
            try
            {
                DataRow[] toRemove;
                // Removes every row whose Id column matches, and a call that matches none still
                // reports success. Without an "Id" column, Select throws, and the exception
                // message is returned.
                toRemove = _table.Select(string.Format("Id = '{0}'", EscapeFilterValue(id)));
                foreach (DataRow row in toRemove)
                    _table.Rows.Remove(row);
                isOperationSuccesfull = true;
            }
            catch (Exception ex)
            {
                return new OperationResult(isOperationSuccesfull, ex.Message);
            }

            return new OperationResult(isOperationSuccesfull);
        }

        public OperationResult RemoveAllRows()
        {
            var isOperationSuccesfull = false;

            if (Rows == null)
            {
                return new OperationResult(isOperationSuccesfull, "Row Number is <null>");
            }

            // Clears all rows whenever the count is above the minimum. The minimum only decides
            // whether clearing is allowed at all.
            if (Rows.Count <= MinRowsNumber)
            {
                return new OperationResult(isOperationSuccesfull, "Min Row Number Reached");
            }

            try
            {
                _table.Rows.Clear();

                isOperationSuccesfull = true;
            }
            catch (Exception ex)
            {
                return new OperationResult(isOperationSuccesfull, ex.Message);
            }

            return new OperationResult(isOperationSuccesfull);
        }

        /// <summary>
        /// Returns the cells of the first row whose Id matches. It returns an empty array when none
        /// matches or when the filter throws, because any exception is swallowed.
        /// </summary>
        public object[] GetRowValues(string id)
        {
            object[] values = new object[0];

            try
            {
                var collection = _table.Select(string.Format("Id = '{0}'", EscapeFilterValue(id)));

                if (collection != null && collection.Length > 0)
                {
                    values = collection[0].ItemArray;
                }

            }
            catch (Exception)
            {
            }

            return values;
        }

        /// <summary>
        /// Doubles single quotes, as DataTable filter literals require: "O'K" becomes "O''K". Null
        /// passes through, and string.Format then renders it as an empty id.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
