/*
 * Part of a strongly typed ADO.NET DataSet called Client, made of three kinds of class. Row
 * classes wrap DataRow cells in typed properties. Table classes build their columns and composite
 * keys, create typed rows and re-raise the DataTable row events as typed events. Event-argument
 * classes carry a row together with its DataRowAction. A table's NewRow goes through
 * NewRowFromBuilder, so the rows it returns are the typed row class, and each row caches its table
 * to reach the table's column fields. Those column fields are set by InitClass on a fresh table
 * and rebound by name in InitVars after Clone, so every typed accessor depends on that binding.
 * Nullable cells are read through getters that turn a DBNull cast failure into
 * StrongTypingException, which is why each such column also has an IsXNull and SetXNull pair.
 */
namespace Client
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;

    public partial class Client : DataSet
    {
        public partial class CompanysRow : DataRow
        {
            /// <summary>
            /// Reads the cell through the column field held by tableCompanys. A cell holding DBNull
            /// cannot be unboxed to DateTime, so the cast throws InvalidCastException and the catch
            /// rethrows it as StrongTypingException. Callers that may meet an empty cell test
            /// IsCompanyStartDate1Null first.
            /// </summary>
            public DateTime CompanyStartDate1
            {
                get
                {
                    try
                    {
                        return (DateTime) this[this.tableCompanys.CompanyStartDate1Column];
                    }
                    catch (InvalidCastException exception1)
                    {
                        // The cast failure is kept as the inner exception, and the fixed message
                        // is the same in every nullable getter of these row classes.
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                // Assignment goes through the DataRow indexer, which boxes the DateTime, checks it
                // against the column type and raises the table's column and row change events.
                // Because a DateTime cannot be null, clearing the cell takes
                // SetCompanyStartDate1Null.
                set
                {
                    this[this.tableCompanys.CompanyStartDate1Column] = value;
                }
            }

            /// <summary>
            /// An int column that holds DBNull fails the (int) unboxing. For example, a row created
            /// by NewRow whose column has no default and was never set reads as DBNull and throws
            /// here instead of returning 0.
            /// </summary>
            public int CompanyStartDates
            {
                get
                {
                    try
                    {
                        return (int) this[this.tableCompanys.CompanyStartDatesColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.CompanyStartDatesColumn] = value;
                }
            }

            /// <summary>
            /// A bool cell that was never set holds DBNull, not false, so this getter throws rather
            /// than returning false. Use IsCompanyShowNull where a missing value should count as
            /// false.
            /// </summary>
            public bool CompanyShow
            {
                get
                {
                    try
                    {
                        return (bool) this[this.tableCompanys.CompanyShowColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.CompanyShowColumn] = value;
                }
            }

            /// <summary>
            /// Same rule as CompanyShow: DBNull throws StrongTypingException, and only a stored
            /// true or false is returned.
            /// </summary>
            public bool CompanyIsTip
            {
                get
                {
                    try
                    {
                        return (bool) this[this.tableCompanys.CompanyIsTipColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.CompanyIsTipColumn] = value;
                }
            }

            /// <summary>
            /// The cast fails on DBNull even for a string, because DBNull.Value is not a string. An
            /// empty cell therefore throws instead of yielding null or "".
            /// </summary>
            public string CompanyMark
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCompanys.CompanyMarkColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                // Storing a C# null through the DataRow indexer puts DBNull in the cell, as
                // SetCompanyMarkNull does, so the next read of this getter throws.
                set
                {
                    this[this.tableCompanys.CompanyMarkColumn] = value;
                }
            }

            public string CompanyBackup
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCompanys.CompanyBackupColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.CompanyBackupColumn] = value;
                }
            }

            /// <summary>
            /// Like the other string getters, this throws on DBNull, so read it only after
            /// IsRemarkNull returns false.
            /// </summary>
            public string Remark
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCompanys.RemarkColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.RemarkColumn] = value;
                }
            }

            public string Operator
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCompanys.OperatorColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.OperatorColumn] = value;
                }
            }

            /// <summary>
            /// OperationTime follows the DateTime rule of CompanyStartDate1: DBNull throws, and
            /// only SetOperationTimeNull can store an empty value.
            /// </summary>
            public DateTime OperationTime
            {
                get
                {
                    try
                    {
                        return (DateTime) this[this.tableCompanys.OperationTimeColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCompanys.OperationTimeColumn] = value;
                }
            }

            /// <summary>
            /// IsNull checks the row's current value for this column and never throws for DBNull.
            /// This makes it the way to probe a cell whose getter would throw.
            /// </summary>
            public bool IsCountryNameNull()
            {
                return this.IsNull(this.tableCompanys.CountryNameColumn);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value, and writing it marks the cell empty. If the column
            /// disallows DBNull, the DataRow raises NoNullAllowedException, either at once or when
            /// an open edit ends.
            /// </summary>
            public void SetCountryNameNull()
            {
                this[this.tableCompanys.CountryNameColumn] = Convert.DBNull;
            }

            public bool IsProvinceNameNull()
            {
                return this.IsNull(this.tableCompanys.ProvinceNameColumn);
            }

            public void SetProvinceNameNull()
            {
                this[this.tableCompanys.ProvinceNameColumn] = Convert.DBNull;
            }

            public bool IsCityNameNull()
            {
                return this.IsNull(this.tableCompanys.CityNameColumn);
            }

            public void SetCityNameNull()
            {
                this[this.tableCompanys.CityNameColumn] = Convert.DBNull;
            }

            /// <summary>
            /// CompanyName gets the same pair as every nullable column: the Is method reads without
            /// risk of an exception, and the Set method writes DBNull.
            /// </summary>
            public bool IsCompanyNameNull()
            {
                return this.IsNull(this.tableCompanys.CompanyNameColumn);
            }

            public void SetCompanyNameNull()
            {
                this[this.tableCompanys.CompanyNameColumn] = Convert.DBNull;
            }

            public bool IsCompanyShortNameNull()
            {
                return this.IsNull(this.tableCompanys.CompanyShortNameColumn);
            }

            public void SetCompanyShortNameNull()
            {
                this[this.tableCompanys.CompanyShortNameColumn] = Convert.DBNull;
            }

            public bool IsCompanyLinkmanNull()
            {
                return this.IsNull(this.tableCompanys.CompanyLinkmanColumn);
            }

            public void SetCompanyLinkmanNull()
            {
                this[this.tableCompanys.CompanyLinkmanColumn] = Convert.DBNull;
            }

            public bool IsCompanyLinkmanPhoneNull()
            {
                return this.IsNull(this.tableCompanys.CompanyLinkmanPhoneColumn);
            }

            public void SetCompanyLinkmanPhoneNull()
            {
                this[this.tableCompanys.CompanyLinkmanPhoneColumn] = Convert.DBNull;
            }

            public bool IsCompanyManNull()
            {
                return this.IsNull(this.tableCompanys.CompanyManColumn);
            }

            public void SetCompanyManNull()
            {
                this[this.tableCompanys.CompanyManColumn] = Convert.DBNull;
            }

            public bool IsCompanyPhoneNull()
            {
                return this.IsNull(this.tableCompanys.CompanyPhoneColumn);
            }

            public void SetCompanyPhoneNull()
            {
                this[this.tableCompanys.CompanyPhoneColumn] = Convert.DBNull;
            }

            public bool IsCompanyFaxNull()
            {
                return this.IsNull(this.tableCompanys.CompanyFaxColumn);
            }

            public void SetCompanyFaxNull()
            {
                this[this.tableCompanys.CompanyFaxColumn] = Convert.DBNull;
            }

            public bool IsCompanyEmailNull()
            {
                return this.IsNull(this.tableCompanys.CompanyEmailColumn);
            }

            public void SetCompanyEmailNull()
            {
                this[this.tableCompanys.CompanyEmailColumn] = Convert.DBNull;
            }

            public bool IsCompanyWebSiteNull()
            {
                return this.IsNull(this.tableCompanys.CompanyWebSiteColumn);
            }

            public void SetCompanyWebSiteNull()
            {
                this[this.tableCompanys.CompanyWebSiteColumn] = Convert.DBNull;
            }

            public bool IsCompanyAddressNull()
            {
                return this.IsNull(this.tableCompanys.CompanyAddressColumn);
            }

            public void SetCompanyAddressNull()
            {
                this[this.tableCompanys.CompanyAddressColumn] = Convert.DBNull;
            }

            public bool IsCompanyBankNull()
            {
                return this.IsNull(this.tableCompanys.CompanyBankColumn);
            }

            public void SetCompanyBankNull()
            {
                this[this.tableCompanys.CompanyBankColumn] = Convert.DBNull;
            }

            public bool IsCompanyBankAccountsNull()
            {
                return this.IsNull(this.tableCompanys.CompanyBankAccountsColumn);
            }

            public void SetCompanyBankAccountsNull()
            {
                this[this.tableCompanys.CompanyBankAccountsColumn] = Convert.DBNull;
            }

            public bool IsCompanyTaxAccountsNull()
            {
                return this.IsNull(this.tableCompanys.CompanyTaxAccountsColumn);
            }

            public void SetCompanyTaxAccountsNull()
            {
                this[this.tableCompanys.CompanyTaxAccountsColumn] = Convert.DBNull;
            }

            /// <summary>
            /// The percentage column is handled like the text columns here. Whether it holds a
            /// number or DBNull is decided by IsNull alone, not by its value.
            /// </summary>
            public bool IsCompanyTaxPercentNull()
            {
                return this.IsNull(this.tableCompanys.CompanyTaxPercentColumn);
            }

            public void SetCompanyTaxPercentNull()
            {
                this[this.tableCompanys.CompanyTaxPercentColumn] = Convert.DBNull;
            }

            public bool IsCompanyRegistCountNull()
            {
                return this.IsNull(this.tableCompanys.CompanyRegistCountColumn);
            }

            public void SetCompanyRegistCountNull()
            {
                this[this.tableCompanys.CompanyRegistCountColumn] = Convert.DBNull;
            }

            public bool IsCompanyReportHeaderNull()
            {
                return this.IsNull(this.tableCompanys.CompanyReportHeaderColumn);
            }

            public void SetCompanyReportHeaderNull()
            {
                this[this.tableCompanys.CompanyReportHeaderColumn] = Convert.DBNull;
            }

            /// <summary>
            /// CompanyStartDate and CompanyEndDate each get their own null test, so a row may carry
            /// one date and not the other.
            /// </summary>
            public bool IsCompanyStartDateNull()
            {
                return this.IsNull(this.tableCompanys.CompanyStartDateColumn);
            }

            public void SetCompanyStartDateNull()
            {
                this[this.tableCompanys.CompanyStartDateColumn] = Convert.DBNull;
            }

            public bool IsCompanyEndDateNull()
            {
                return this.IsNull(this.tableCompanys.CompanyEndDateColumn);
            }

            public void SetCompanyEndDateNull()
            {
                this[this.tableCompanys.CompanyEndDateColumn] = Convert.DBNull;
            }

            public bool IsCompanyStatusNull()
            {
                return this.IsNull(this.tableCompanys.CompanyStatusColumn);
            }

            public void SetCompanyStatusNull()
            {
                this[this.tableCompanys.CompanyStatusColumn] = Convert.DBNull;
            }

            public bool IsCompanyInitialNull()
            {
                return this.IsNull(this.tableCompanys.CompanyInitialColumn);
            }

            public void SetCompanyInitialNull()
            {
                this[this.tableCompanys.CompanyInitialColumn] = Convert.DBNull;
            }

            public bool IsCompanyBusinessLicenceNull()
            {
                return this.IsNull(this.tableCompanys.CompanyBusinessLicenceColumn);
            }

            public void SetCompanyBusinessLicenceNull()
            {
                this[this.tableCompanys.CompanyBusinessLicenceColumn] = Convert.DBNull;
            }

            /// <summary>
            /// This pair guards the CompanyStartDate1 getter above, which throws whenever this test
            /// returns true.
            /// </summary>
            public bool IsCompanyStartDate1Null()
            {
                return this.IsNull(this.tableCompanys.CompanyStartDate1Column);
            }

            public void SetCompanyStartDate1Null()
            {
                this[this.tableCompanys.CompanyStartDate1Column] = Convert.DBNull;
            }

            /// <summary>
            /// When this returns true, reading CompanyStartDates throws instead of returning 0.
            /// </summary>
            public bool IsCompanyStartDatesNull()
            {
                return this.IsNull(this.tableCompanys.CompanyStartDatesColumn);
            }

            public void SetCompanyStartDatesNull()
            {
                this[this.tableCompanys.CompanyStartDatesColumn] = Convert.DBNull;
            }

            /// <summary>
            /// For the bool columns this test separates "not set" from false, a difference the
            /// getters cannot express.
            /// </summary>
            public bool IsCompanyShowNull()
            {
                return this.IsNull(this.tableCompanys.CompanyShowColumn);
            }

            public void SetCompanyShowNull()
            {
                this[this.tableCompanys.CompanyShowColumn] = Convert.DBNull;
            }

            public bool IsCompanyIsTipNull()
            {
                return this.IsNull(this.tableCompanys.CompanyIsTipColumn);
            }

            public void SetCompanyIsTipNull()
            {
                this[this.tableCompanys.CompanyIsTipColumn] = Convert.DBNull;
            }

            public bool IsCompanyMarkNull()
            {
                return this.IsNull(this.tableCompanys.CompanyMarkColumn);
            }

            public void SetCompanyMarkNull()
            {
                this[this.tableCompanys.CompanyMarkColumn] = Convert.DBNull;
            }

            public bool IsCompanyBackupNull()
            {
                return this.IsNull(this.tableCompanys.CompanyBackupColumn);
            }

            public void SetCompanyBackupNull()
            {
                this[this.tableCompanys.CompanyBackupColumn] = Convert.DBNull;
            }

            public bool IsRemarkNull()
            {
                return this.IsNull(this.tableCompanys.RemarkColumn);
            }

            public void SetRemarkNull()
            {
                this[this.tableCompanys.RemarkColumn] = Convert.DBNull;
            }

            public bool IsOperatorNull()
            {
                return this.IsNull(this.tableCompanys.OperatorColumn);
            }

            public void SetOperatorNull()
            {
                this[this.tableCompanys.OperatorColumn] = Convert.DBNull;
            }

            /// <summary>
            /// The pairs for Remark, Operator and OperationTime match the same-named members of
            /// CostConditionsRow, though each reads its own table's columns.
            /// </summary>
            public bool IsOperationTimeNull()
            {
                return this.IsNull(this.tableCompanys.OperationTimeColumn);
            }

            public void SetOperationTimeNull()
            {
                this[this.tableCompanys.OperationTimeColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries one Companys row and the DataRowAction the table reported for it. Both are fixed
        /// at construction and can only be read afterwards. DebuggerStepThrough makes the debugger
        /// step over these members.
        /// </summary>
        [DebuggerStepThrough]
        public class CompanysRowChangeEvent : EventArgs
        {
            private Client.CompanysRow eventRow;
            private DataRowAction eventAction;

            /// <summary>
            /// Stores the arguments as given with no checks, so a null row reaches handlers
            /// unchanged.
            /// </summary>
            public CompanysRowChangeEvent(Client.CompanysRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }

            public Client.CompanysRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
        }

        /// <summary>
        /// Typed table named CostConditions with seven columns and a primary key made of
        /// CostConditionId and CompanyId. It creates CostConditionsRow objects, exposes its column
        /// objects to that row class, and raises typed events alongside the DataTable ones.
        /// </summary>
        [DebuggerStepThrough]
        public class CostConditionsDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// These fields are what the typed rows index with. InitClass sets them on a fresh
            /// table and InitVars rebinds them by name. They stay null on a table built by the copy
            /// constructor until columns exist and InitVars runs.
            /// </summary>
            private DataColumn columnCostConditionId;
            private DataColumn columnCompanyId;
            private DataColumn columnCostConditionName;
            private DataColumn columnCostConditionGrade;
            private DataColumn columnRemark;
            private DataColumn columnOperator;
            private DataColumn columnOperationTime;

            /// <summary>
            /// Fresh table: passes the name CostConditions to the DataTable base, then InitClass
            /// creates the columns and the key constraint.
            /// </summary>
            internal CostConditionsDataTable() : base("CostConditions")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies only table-level settings from another table, not its columns, rows or
            /// constraints. The source must belong to a DataSet, because its DataSet is read for
            /// the comparisons below.
            /// </summary>
            internal CostConditionsDataTable(DataTable table) : base(table.TableName)
            {
                // CaseSensitive, Locale and Namespace are copied only when the source overrides
                // its DataSet's value. Otherwise this table is left to take them from whatever
                // DataSet it joins.
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names. For example, a source table set to
                // en-US inside a DataSet using zh-CN differs, so en-US is copied.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                // Prefix, MinimumCapacity and DisplayExpression are copied unconditionally, since
                // they are not inherited from a DataSet.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Browsable(false) keeps Count out of designer property lists. It equals Rows.Count,
            /// which still includes rows marked Deleted until their changes are accepted.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Internal, so only this assembly reaches the column objects. CostConditionsRow uses
            /// them to index cells without looking columns up by name.
            /// </summary>
            internal DataColumn CostConditionIdColumn
            {
                get
                {
                    return this.columnCostConditionId;
                }
            }

            internal DataColumn CompanyIdColumn
            {
                get
                {
                    return this.columnCompanyId;
                }
            }

            internal DataColumn CostConditionNameColumn
            {
                get
                {
                    return this.columnCostConditionName;
                }
            }

            internal DataColumn CostConditionGradeColumn
            {
                get
                {
                    return this.columnCostConditionGrade;
                }
            }

            internal DataColumn RemarkColumn
            {
                get
                {
                    return this.columnRemark;
                }
            }

            internal DataColumn OperatorColumn
            {
                get
                {
                    return this.columnOperator;
                }
            }

            internal DataColumn OperationTimeColumn
            {
                get
                {
                    return this.columnOperationTime;
                }
            }

            /// <summary>
            /// Position-based access with a cast to the typed row. An index outside 0 to Count-1
            /// throws from DataRowCollection; for example, index 3 on a 3-row table fails.
            /// </summary>
            public Client.CostConditionsRow this[int index]
            {
                get
                {
                    return (Client.CostConditionsRow) this.Rows[index];
                }
            }

            /// <summary>
            /// The four typed events mirror RowChanged, RowChanging, RowDeleted and RowDeleting.
            /// They are raised from the overrides below, after the base DataTable handlers.
            /// </summary>
            public event Client.CostConditionsRowChangeEventHandler CostConditionsRowChanged;

            public event Client.CostConditionsRowChangeEventHandler CostConditionsRowChanging;

            public event Client.CostConditionsRowChangeEventHandler CostConditionsRowDeleted;

            public event Client.CostConditionsRowChangeEventHandler CostConditionsRowDeleting;

            /// <summary>
            /// Adds a detached row, normally one from NewCostConditionsRow. Rows.Add refuses a row
            /// that already belongs to a table, and it enforces the primary key and the non-null
            /// key columns.
            /// </summary>
            public void AddCostConditionsRow(Client.CostConditionsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call, then returns it. The parameters are taken
            /// in the column order that InitClass sets up.
            /// </summary>
            public Client.CostConditionsRow AddCostConditionsRow(string CostConditionId, string CompanyId, string CostConditionName, string CostConditionGrade, string Remark, string Operator, DateTime OperationTime)
            {
                Client.CostConditionsRow row = (Client.CostConditionsRow) this.NewRow();
                // ItemArray assigns by position, so AddCostConditionsRow("C1", "A", ...) puts "C1"
                // in column 0, CostConditionId, and "A" in column 1, CompanyId. A null for either
                // key leaves DBNull in a column that disallows it, and the add is rejected.
                row.ItemArray = new object[] { 
                    CostConditionId, CompanyId, CostConditionName, CostConditionGrade, Remark, Operator, OperationTime
                 };
                // The row joins the table only if Rows.Add succeeds. If it throws, for instance
                // because another row already has the pair ("C1", "A"), the filled row stays
                // detached and is not returned.
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Rows.Find uses the primary key set by the ClientKey7 constraint, so the values must
            /// come in key order: CostConditionId, then CompanyId. A pair with no match gives null,
            /// which the cast passes through to the caller.
            /// </summary>
            public Client.CostConditionsRow FindByCostConditionIdCompanyId(string CostConditionId, string CompanyId)
            {
                return (Client.CostConditionsRow) this.Rows.Find(new object[] { CostConditionId, CompanyId });
            }

            /// <summary>
            /// Returns the enumerator of Rows, which yields DataRow objects in collection order.
            /// This lets foreach run over the table itself, but the loop variable needs a cast to
            /// CostConditionsRow.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone creates the copy through CreateInstance and gives it this table's schema
            /// without rows. InitVars then binds the copy's column fields to its own columns by
            /// name. Without that step, typed access on the copy could index with columns the copy
            /// does not hold.
            /// </summary>
            public override DataTable Clone()
            {
                Client.CostConditionsDataTable table = (Client.CostConditionsDataTable) base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// The DataTable base calls this whenever it needs a new instance of this table, as in
            /// Clone, so copies are CostConditionsDataTable rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new Client.CostConditionsDataTable();
            }

            /// <summary>
            /// Looks columns up by name. A name that is not present leaves its field null and makes
            /// later typed access fail, so these names must match the ones InitClass uses.
            /// </summary>
            internal void InitVars()
            {
                this.columnCostConditionId = base.Columns["CostConditionId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnCostConditionName = base.Columns["CostConditionName"];
                this.columnCostConditionGrade = base.Columns["CostConditionGrade"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }

            /// <summary>
            /// The order of Add calls fixes each column's ordinal, which is the ItemArray order
            /// AddCostConditionsRow relies on. MappingType.Element writes each column as an XML
            /// element when the DataSet is written as XML.
            /// </summary>
            private void InitClass()
            {
                this.columnCostConditionId = new DataColumn("CostConditionId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCostConditionId);
                this.columnCompanyId = new DataColumn("CompanyId", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnCostConditionName = new DataColumn("CostConditionName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCostConditionName);
                this.columnCostConditionGrade = new DataColumn("CostConditionGrade", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCostConditionGrade);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new DataColumn("Operator", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new DataColumn("OperationTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                // The final argument true makes ClientKey7 the table's primary key, which
                // Rows.Find depends on. Uniqueness applies to the pair, so ("C1", "A") and ("C1",
                // "B") may coexist, but a second ("C1", "A") may not.
                this.Constraints.Add(new UniqueConstraint("ClientKey7", new DataColumn[] { this.columnCostConditionId, this.columnCompanyId }, true));
                // Both key columns reject DBNull, so a row cannot join the table unless both parts
                // of its key are filled.
                this.columnCostConditionId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached row with this table's schema and DBNull or default values. It
            /// appears in Rows only after it is passed to AddCostConditionsRow.
            /// </summary>
            public Client.CostConditionsRow NewCostConditionsRow()
            {
                return (Client.CostConditionsRow) this.NewRow();
            }

            /// <summary>
            /// NewRow calls this, so every row the table creates is a CostConditionsRow. This is
            /// what makes the casts in the indexer, NewCostConditionsRow, AddCostConditionsRow and
            /// the event overrides hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Client.CostConditionsRow(builder);
            }

            /// <summary>
            /// Tells the DataTable base which row type to use when it builds typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(Client.CostConditionsRow);
            }

            /// <summary>
            /// Base handlers run first, then the typed event, with a new
            /// CostConditionsRowChangeEvent for each raise. When nobody subscribes, no event object
            /// is created.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CostConditionsRowChanged != null)
                {
                    this.CostConditionsRowChanged(this, new Client.CostConditionsRowChangeEvent((Client.CostConditionsRow) e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised before a change is applied. An exception thrown by a subscriber propagates
            /// out of the call that made the change.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.CostConditionsRowChanging != null)
                {
                    this.CostConditionsRowChanging(this, new Client.CostConditionsRowChangeEvent((Client.CostConditionsRow) e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised after a delete. If the row is now in the Deleted state, its typed getters,
            /// which read current values, throw, so only original values can be read from it.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.CostConditionsRowDeleted != null)
                {
                    this.CostConditionsRowDeleted(this, new Client.CostConditionsRowChangeEvent((Client.CostConditionsRow) e.Row, e.Action));
                }
            }

            /// <summary>
            /// Raised before a row is deleted, while its current values can still be read through
            /// the typed getters.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.CostConditionsRowDeleting != null)
                {
                    this.CostConditionsRowDeleting(this, new Client.CostConditionsRowChangeEvent((Client.CostConditionsRow) e.Row, e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection and detaches it, so no Deleted row
            /// remains to be reported later. By contrast, row.Delete keeps a Deleted row that
            /// GetChanges still returns.
            /// </summary>
            public void RemoveCostConditionsRow(Client.CostConditionsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Typed row for CostConditions, built from the DataRowBuilder that the table passes in
        /// NewRowFromBuilder. Every property reads and writes through the owning table's column
        /// fields.
        /// </summary>
        [DebuggerStepThrough]
        public class CostConditionsRow : DataRow
        {
            /// <summary>
            /// Cached once in the constructor so each property can index cells through the typed
            /// table's column objects.
            /// </summary>
            private Client.CostConditionsDataTable tableCostConditions;

            internal CostConditionsRow(DataRowBuilder rb) : base(rb)
            {
                // base.Table is the table whose NewRow created this row, and the cast gives access
                // to its typed column fields.
                this.tableCostConditions = (Client.CostConditionsDataTable) base.Table;
            }

            /// <summary>
            /// The two key getters have no DBNull catch because both key columns disallow DBNull.
            /// If a key cell still holds DBNull, as on an unfilled detached row, the
            /// InvalidCastException reaches the caller as is.
            /// </summary>
            public string CostConditionId
            {
                get
                {
                    return (string) this[this.tableCostConditions.CostConditionIdColumn];
                }
                set
                {
                    // Changing a key on a row that is already in the table is checked against
                    // ClientKey7, so a value that duplicates another row's pair throws.
                    this[this.tableCostConditions.CostConditionIdColumn] = value;
                }
            }

            public string CompanyId
            {
                get
                {
                    return (string) this[this.tableCostConditions.CompanyIdColumn];
                }
                set
                {
                    this[this.tableCostConditions.CompanyIdColumn] = value;
                }
            }

            /// <summary>
            /// Nullable column: DBNull in the cell becomes StrongTypingException, so callers check
            /// IsCostConditionNameNull first.
            /// </summary>
            public string CostConditionName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCostConditions.CostConditionNameColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCostConditions.CostConditionNameColumn] = value;
                }
            }

            /// <summary>
            /// The grade is stored as a string, and like the name it throws on DBNull rather than
            /// returning null.
            /// </summary>
            public string CostConditionGrade
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCostConditions.CostConditionGradeColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCostConditions.CostConditionGradeColumn] = value;
                }
            }

            public string Remark
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCostConditions.RemarkColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCostConditions.RemarkColumn] = value;
                }
            }

            public string Operator
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableCostConditions.OperatorColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCostConditions.OperatorColumn] = value;
                }
            }

            /// <summary>
            /// DateTime cannot hold DBNull, so an unset OperationTime always throws here. For
            /// example, a row added with only its key filled has no OperationTime.
            /// </summary>
            public DateTime OperationTime
            {
                get
                {
                    try
                    {
                        return (DateTime) this[this.tableCostConditions.OperationTimeColumn];
                    }
                    catch (InvalidCastException exception1)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", exception1);
                    }
                }
                set
                {
                    this[this.tableCostConditions.OperationTimeColumn] = value;
                }
            }

            /// <summary>
            /// For a row from NewCostConditionsRow that has not been filled, this returns true. The
            /// test itself never throws on DBNull.
            /// </summary>
            public bool IsCostConditionNameNull()
            {
                return this.IsNull(this.tableCostConditions.CostConditionNameColumn);
            }

            /// <summary>
            /// Writing DBNull here is allowed because only the two key columns disallow it.
            /// </summary>
            public void SetCostConditionNameNull()
            {
                this[this.tableCostConditions.CostConditionNameColumn] = Convert.DBNull;
            }

            public bool IsCostConditionGradeNull()
            {
                return this.IsNull(this.tableCostConditions.CostConditionGradeColumn);
            }

            public void SetCostConditionGradeNull()
            {
                this[this.tableCostConditions.CostConditionGradeColumn] = Convert.DBNull;
            }

            public bool IsRemarkNull()
            {
                return this.IsNull(this.tableCostConditions.RemarkColumn);
            }

            public void SetRemarkNull()
            {
                this[this.tableCostConditions.RemarkColumn] = Convert.DBNull;
            }

            public bool IsOperatorNull()
            {
                return this.IsNull(this.tableCostConditions.OperatorColumn);
            }

            public void SetOperatorNull()
            {
                this[this.tableCostConditions.OperatorColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Probe this before reading OperationTime, whose getter cannot represent an empty
            /// value.
            /// </summary>
            public bool IsOperationTimeNull()
            {
                return this.IsNull(this.tableCostConditions.OperationTimeColumn);
            }

            public void SetOperationTimeNull()
            {
                this[this.tableCostConditions.OperationTimeColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries a CostConditionsRow and the DataRowAction from the base event, for the four
        /// typed table events.
        /// </summary>
        [DebuggerStepThrough]
        public class CostConditionsRowChangeEvent : EventArgs
        {
            private Client.CostConditionsRow eventRow;
            private DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action unchanged. The table's overrides pass e.Row cast to the
            /// typed row, and e.Action.
            /// </summary>
            public CostConditionsRowChangeEvent(Client.CostConditionsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }

            public Client.CostConditionsRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
        }

        [DebuggerStepThrough]
        public partial class CostsDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Column fields that the typed Costs rows index with. They are rebound by name in
            /// InitVars after Clone.
            /// </summary>
            private DataColumn columnCostId;
            private DataColumn columnCompanyId;
            private DataColumn columnCostName;
            private DataColumn columnCostTypeId;
            private DataColumn columnRemark;
            private DataColumn columnOperator;
            private DataColumn columnOperationTime;

            /// <summary>
            /// Fresh table: passes the name Costs to the DataTable base, then runs InitClass.
            /// </summary>
            internal CostsDataTable() : base("Costs")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies settings, not columns or rows. As with CostConditions, the source must sit in
            /// a DataSet, and inherited settings are copied only when they differ from that
            /// DataSet's.
            /// </summary>
            internal CostsDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Rows.Count, hidden from designer property lists. It also counts rows marked Deleted
            /// but not yet accepted.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal DataColumn CostIdColumn
            {
                get
                {
                    return this.columnCostId;
                }
            }

            internal DataColumn CompanyIdColumn
            {
                get
                {
                    return this.columnCompanyId;
                }
            }

            internal DataColumn CostNameColumn
            {
                get
                {
                    return this.columnCostName;
                }
            }

            internal DataColumn CostTypeIdColumn
            {
                get
                {
                    return this.columnCostTypeId;
                }
            }

            internal DataColumn RemarkColumn
            {
                get
                {
                    return this.columnRemark;
                }
            }

            internal DataColumn OperatorColumn
            {
                get
                {
                    return this.columnOperator;
                }
            }

            internal DataColumn OperationTimeColumn
            {
                get
                {
                    return this.columnOperationTime;
                }
            }

            /// <summary>
            /// Casts the row at the given position. An out-of-range index throws from
            /// DataRowCollection.
            /// </summary>
            public Client.CostsRow this[int index]
            {
                get
                {
                    return (Client.CostsRow) this.Rows[index];
                }
            }

            /// <summary>
            /// Typed counterparts of the DataTable row events, declared in the same way as the
            /// CostConditions events.
            /// </summary>
            public event Client.CostsRowChangeEventHandler CostsRowChanged;

            public event Client.CostsRowChangeEventHandler CostsRowChanging;

            public event Client.CostsRowChangeEventHandler CostsRowDeleted;

            public event Client.CostsRowChangeEventHandler CostsRowDeleting;

            public void AddCostsRow(Client.CostsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Values go in by position through ItemArray, so the parameter order CostId,
            /// CompanyId, CostName, CostTypeId, Remark, Operator, OperationTime must match the
            /// table's column order.
            /// </summary>
            public Client.CostsRow AddCostsRow(string CostId, string CompanyId, string CostName, string CostTypeId, string Remark, string Operator, DateTime OperationTime)
            {
                Client.CostsRow row = (Client.CostsRow) this.NewRow();
                row.ItemArray = new object[] { CostId, CompanyId, CostName, CostTypeId, Remark, Operator, OperationTime };
                // Until Rows.Add succeeds the row is detached. Any constraint failure leaves it
                // outside the table, and nothing is returned.
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Rows.Find needs the table's primary key. With two values, that key must have two
            /// columns in the order CostId, then CompanyId. No match gives null.
            /// </summary>
            public Client.CostsRow FindByCostIdCompanyId(string CostId, string CompanyId)
            {
                return (Client.CostsRow) this.Rows.Find(new object[] { CostId, CompanyId });
            }

            /// <summary>
            /// Yields DataRow objects in Rows order, so foreach over the table needs a cast to
            /// CostsRow.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// After base.Clone gives the copy this table's schema, InitVars rebinds the copy's
            /// column fields to its own columns.
            /// </summary>
            public override DataTable Clone()
            {
                Client.CostsDataTable table = (Client.CostsDataTable) base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// Lets base operations such as Clone produce a CostsDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new Client.CostsDataTable();
            }

            /// <summary>
            /// Name lookups must match the column names exactly. A missing name leaves its field
            /// null, and typed access through that field then fails.
            /// </summary>
            internal void InitVars()
            {
                this.columnCostId = base.Columns["CostId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnCostName = base.Columns["CostName"];
                this.columnCostTypeId = base.Columns["CostTypeId"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
        }
    }
}
