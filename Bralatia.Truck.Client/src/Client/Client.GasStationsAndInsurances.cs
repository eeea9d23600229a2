/*
 * Provides three typed tables for the Client DataSet: gas stations, insurance companies and
 * insurances. Each table comes with a row class and an event-args class. Each table builds its
 * columns in InitClass and adds a primary-key UniqueConstraint on its own ID column plus
 * CompanyId, which Rows.Find then relies on. Rows come from NewRow, which DataTable routes through
 * NewRowFromBuilder, so the row-class casts throughout hold. Each row caches its table to reach
 * the column objects. Getters for nullable columns turn the InvalidCastException that DBNull
 * causes into a StrongTypingException, so callers test IsXxxNull first.
 */
namespace Client {
    
    
    public partial class Client : global::System.Data.DataSet {
        
        public partial class GasStationsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the gas station schema. Columns are added in this order, so GasStationId is
            /// ordinal 0 and OperationTime is ordinal 9, and any ItemArray used on these rows must
            /// follow the same order.
            /// </summary>
            private void InitClass() {
                // MappingType.Element makes the column read and write as an XML element rather
                // than an attribute when the DataSet is serialized.
                this.columnGasStationId = new global::System.Data.DataColumn("GasStationId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnGasStationName = new global::System.Data.DataColumn("GasStationName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationName);
                this.columnGasStationLinkman = new global::System.Data.DataColumn("GasStationLinkman", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationLinkman);
                this.columnGasStationLinkmanPhone = new global::System.Data.DataColumn("GasStationLinkmanPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationLinkmanPhone);
                this.columnGasStationLinkmanHandset = new global::System.Data.DataColumn("GasStationLinkmanHandset", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationLinkmanHandset);
                this.columnGasStationAddress = new global::System.Data.DataColumn("GasStationAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGasStationAddress);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                // OperationTime is the only non-string column, so its row getter unboxes a
                // DateTime instead of casting to string.
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                // Passing true makes this constraint the table's PrimaryKey over (GasStationId,
                // CompanyId). For example, adding ("G1","C1") twice throws ConstraintException,
                // while ("G1","C2") is accepted because only the pair must be unique.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey22", new global::System.Data.DataColumn[] {
                                this.columnGasStationId,
                                this.columnCompanyId}, true));
                // The two key columns reject DBNull, so a row is refused on Add while either part
                // of the key is unset.
                this.columnGasStationId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }

            /// <summary>
            /// The cast holds because NewRow builds the row through NewRowFromBuilder below. The
            /// returned row is detached until it is passed to Rows.Add.
            /// </summary>
            public GasStationsRow NewGasStationsRow() => ((GasStationsRow)(this.NewRow()));

            /// <summary>
            /// DataTable.NewRow and the loading paths call this factory, so every row stored in
            /// this table is a GasStationsRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) => new GasStationsRow(builder);

            /// <summary>
            /// Tells DataTable which row class to use when it allocates row arrays, for example for
            /// Select results.
            /// </summary>
            protected override global::System.Type GetRowType() => typeof(GasStationsRow);
            
            /// <summary>
            /// The base call runs first, so plain DataTable.RowChanged subscribers are notified
            /// before the typed handler in the field. The typed handler is invoked only when the
            /// field is non-null, with e.Row cast to the typed row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ck != null)) this.ck(this, new GasStationsRowChangeEvent(((GasStationsRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Runs before the change is accepted. An exception thrown by a handler propagates out
            /// of the row operation that triggered it.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.cl != null)) this.cl(this, new GasStationsRowChangeEvent(((GasStationsRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Runs after a row is marked deleted. The typed wrapper still carries that row, so
            /// reading its current values there throws DeletedRowInaccessibleException.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.cn != null)) this.cn(this, new GasStationsRowChangeEvent(((GasStationsRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Runs before deletion, while the row's values are still readable through the typed
            /// wrapper.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.co != null)) this.co(this, new GasStationsRowChangeEvent(((GasStationsRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Rows.Remove detaches the row outright instead of marking it Deleted. No deletion is
            /// left in the change set, which is unlike calling Delete on the row.
            /// </summary>
            public void RemoveGasStationsRow(GasStationsRow row) => this.Rows.Remove(row);
        }
        
        /// <summary>
        ///表示强类型的 DataRow。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class GasStationsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once in the constructor. Every typed accessor reaches its DataColumn through
            /// this field rather than looking the column up by name.
            /// </summary>
            private GasStationsDataTable tableGasStations;

            /// <summary>
            /// The internal constructor means rows can only be obtained from the table's NewRow,
            /// which supplies the DataRowBuilder.
            /// </summary>
            internal GasStationsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) => this.tableGasStations = ((GasStationsDataTable)(this.Table));
            
            /// <summary>
            /// Key getters have no DBNull guard because added rows can never hold null keys. On a
            /// fresh detached row, reading before assigning still throws a plain
            /// InvalidCastException.
            /// </summary>
            public string GasStationId {
                get => ((string)(this[this.tableGasStations.GasStationIdColumn]));
                set => this[this.tableGasStations.GasStationIdColumn] = value;
            }
            
            public string CompanyId {
                get => ((string)(this[this.tableGasStations.CompanyIdColumn]));
                set => this[this.tableGasStations.CompanyIdColumn] = value;
            }
            
            /// <summary>
            /// Casting DBNull.Value to string throws InvalidCastException, which is rewrapped as
            /// StrongTypingException with the inner exception kept. Call IsGasStationNameNull first
            /// to read safely.
            /// </summary>
            public string GasStationName {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.GasStationNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.GasStationNameColumn] = value;
            }
            
            /// <summary>
            /// Same guard as GasStationName. The column is independent and may be DBNull on its
            /// own.
            /// </summary>
            public string GasStationLinkman {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.GasStationLinkmanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.GasStationLinkmanColumn] = value;
            }
            
            /// <summary>
            /// Phone and handset are separate columns with their own null state and Set...Null
            /// methods.
            /// </summary>
            public string GasStationLinkmanPhone {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.GasStationLinkmanPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.GasStationLinkmanPhoneColumn] = value;
            }
            
            /// <summary>
            /// Throws StrongTypingException when the stored value is DBNull; check
            /// IsGasStationLinkmanHandsetNull first.
            /// </summary>
            public string GasStationLinkmanHandset {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.GasStationLinkmanHandsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.GasStationLinkmanHandsetColumn] = value;
            }
            
            /// <summary>
            /// Address follows the same nullable-string pattern and has no length or format checks
            /// here.
            /// </summary>
            public string GasStationAddress {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.GasStationAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.GasStationAddressColumn] = value;
            }
            
            /// <summary>
            /// Remark is read through the same DBNull guard, so an unset remark throws rather than
            /// returning an empty string.
            /// </summary>
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.RemarkColumn] = value;
            }
            
            /// <summary>
            /// Operator follows the same guard; the setter writes straight to the column with no
            /// validation.
            /// </summary>
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableGasStations.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableGasStations.OperatorColumn] = value;
            }
            
            /// <summary>
            /// Unboxing DBNull to DateTime also throws InvalidCastException. The getter therefore
            /// throws StrongTypingException rather than returning a default such as
            /// DateTime.MinValue.
            /// </summary>
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGasStations.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // DateTime cannot be null, so assignment always stores a value. Clear the column
                // with SetOperationTimeNull.
                set => this[this.tableGasStations.OperationTimeColumn] = value;
            }

            /// <summary>
            /// Passes the column object to IsNull, skipping a name lookup. The key columns have no
            /// Is/Set Null pair because they reject DBNull.
            /// </summary>
            public bool IsGasStationNameNull() => this.IsNull(this.tableGasStations.GasStationNameColumn);

            /// <summary>
            /// Convert.DBNull is DBNull.Value. After this the GasStationName getter throws until a
            /// new value is set, and on an attached row the write raises the table's row-change
            /// events.
            /// </summary>
            public void SetGasStationNameNull() {
                this[this.tableGasStations.GasStationNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsGasStationLinkmanNull() => this.IsNull(this.tableGasStations.GasStationLinkmanColumn);

            public void SetGasStationLinkmanNull() {
                this[this.tableGasStations.GasStationLinkmanColumn] = global::System.Convert.DBNull;
            }

            public bool IsGasStationLinkmanPhoneNull() => this.IsNull(this.tableGasStations.GasStationLinkmanPhoneColumn);

            public void SetGasStationLinkmanPhoneNull() {
                this[this.tableGasStations.GasStationLinkmanPhoneColumn] = global::System.Convert.DBNull;
            }

            public bool IsGasStationLinkmanHandsetNull() => this.IsNull(this.tableGasStations.GasStationLinkmanHandsetColumn);

            public void SetGasStationLinkmanHandsetNull() {
                this[this.tableGasStations.GasStationLinkmanHandsetColumn] = global::System.Convert.DBNull;
            }

            public bool IsGasStationAddressNull() => this.IsNull(this.tableGasStations.GasStationAddressColumn);

            public void SetGasStationAddressNull() {
                this[this.tableGasStations.GasStationAddressColumn] = global::System.Convert.DBNull;
            }

            public bool IsRemarkNull() => this.IsNull(this.tableGasStations.RemarkColumn);

            public void SetRemarkNull() {
                this[this.tableGasStations.RemarkColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperatorNull() => this.IsNull(this.tableGasStations.OperatorColumn);

            public void SetOperatorNull() {
                this[this.tableGasStations.OperatorColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperationTimeNull() => this.IsNull(this.tableGasStations.OperationTimeColumn);

            public void SetOperationTimeNull() {
                this[this.tableGasStations.OperationTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class GasStationsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Fixed at construction; the class exposes only getters, so handlers cannot replace
            /// the row.
            /// </summary>
            private GasStationsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Action is the DataRowAction reported by DataTable, such as Add, Change, Delete or
            /// Commit, passed through unchanged.
            /// </summary>
            public GasStationsRowChangeEvent(GasStationsRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public GasStationsRow Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InsuranceCompanysDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column handles are set by InitClass at construction and rebound by InitVars after
            /// Clone. The row class reads them through the internal properties below.
            /// </summary>
            private global::System.Data.DataColumn columnInsuranceCompanyId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnInsuranceCompanyName;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            /// <summary>
            /// These four delegates back the typed events. A null value means no subscriber, and
            /// the OnRow* overrides check for that before invoking.
            /// </summary>
            private InsuranceCompanysRowChangeEventHandler insuranceCompanysRowChanged;
            
            private InsuranceCompanysRowChangeEventHandler insuranceCompanysRowChanging;
            
            private InsuranceCompanysRowChangeEventHandler insuranceCompanysRowDeleted;
            
            private InsuranceCompanysRowChangeEventHandler insuranceCompanysRowDeleting;
            
            /// <summary>
            /// Names the table "InsuranceCompanys" and builds its columns and primary key
            /// immediately.
            /// </summary>
            internal InsuranceCompanysDataTable() : 
                    base("InsuranceCompanys") => this.InitClass();

            /// <summary>
            /// Copies only the settings that differ from the source's DataSet, and requires
            /// table.DataSet to be non-null, or the comparisons throw NullReferenceException. It
            /// does not call InitClass, so no columns are created here.
            /// </summary>
            internal InsuranceCompanysDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;
                // Locales are compared by culture name, so for example "zh-CN" against "en-US"
                // copies the table's own locale.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            /// <summary>
            /// Hidden from designers' property grids. It always equals Rows.Count, including rows
            /// marked Deleted but not yet removed.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            /// <summary>
            /// Internal, so only code in this assembly, such as InsuranceCompanysRow, reaches the
            /// column objects directly.
            /// </summary>
            internal global::System.Data.DataColumn InsuranceCompanyIdColumn => this.columnInsuranceCompanyId;

            internal global::System.Data.DataColumn CompanyIdColumn => this.columnCompanyId;

            internal global::System.Data.DataColumn InsuranceCompanyNameColumn => this.columnInsuranceCompanyName;

            internal global::System.Data.DataColumn RemarkColumn => this.columnRemark;

            internal global::System.Data.DataColumn OperatorColumn => this.columnOperator;

            internal global::System.Data.DataColumn OperationTimeColumn => this.columnOperationTime;
            
            /// <summary>
            /// Casts Rows[index]; an index outside 0..Count-1 throws from the underlying
            /// collection.
            /// </summary>
            public InsuranceCompanysRow this[int index] => ((InsuranceCompanysRow)(this.Rows[index]));
            
            /// <summary>
            /// Synchronized locks the instance while combining. Delegate.Combine returns a new
            /// delegate, and Remove of a handler that was never added leaves the field unchanged.
            /// </summary>
            public event InsuranceCompanysRowChangeEventHandler InsuranceCompanysRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.insuranceCompanysRowChanged = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Combine(this.insuranceCompanysRowChanged, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.insuranceCompanysRowChanged = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Remove(this.insuranceCompanysRowChanged, value);
            }
            
            public event InsuranceCompanysRowChangeEventHandler InsuranceCompanysRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.insuranceCompanysRowChanging = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Combine(this.insuranceCompanysRowChanging, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.insuranceCompanysRowChanging = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Remove(this.insuranceCompanysRowChanging, value);
            }
            
            public event InsuranceCompanysRowChangeEventHandler InsuranceCompanysRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.insuranceCompanysRowDeleted = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Combine(this.insuranceCompanysRowDeleted, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.insuranceCompanysRowDeleted = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Remove(this.insuranceCompanysRowDeleted, value);
            }
            
            public event InsuranceCompanysRowChangeEventHandler InsuranceCompanysRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.insuranceCompanysRowDeleting = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Combine(this.insuranceCompanysRowDeleting, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.insuranceCompanysRowDeleting = (InsuranceCompanysRowChangeEventHandler)global::System.Delegate.Remove(this.insuranceCompanysRowDeleting, value);
            }

            /// <summary>
            /// The row must come from this table's NewInsuranceCompanysRow. Adding a duplicate
            /// (InsuranceCompanyId, CompanyId) pair throws ConstraintException.
            /// </summary>
            public void AddInsuranceCompanysRow(InsuranceCompanysRow row) => this.Rows.Add(row);

            /// <summary>
            /// Values are placed by position, so the array order must match InitClass: ID,
            /// CompanyId, name, remark, operator, time. A null ID leaves the key DBNull, and
            /// Rows.Add then rejects the row.
            /// </summary>
            public InsuranceCompanysRow AddInsuranceCompanysRow(string InsuranceCompanyId, string CompanyId, string InsuranceCompanyName, string Remark, string Operator, System.DateTime OperationTime) {
                InsuranceCompanysRow rowInsuranceCompanysRow = ((InsuranceCompanysRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        InsuranceCompanyId,
                        CompanyId,
                        InsuranceCompanyName,
                        Remark,
                        Operator,
                        OperationTime};
                rowInsuranceCompanysRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInsuranceCompanysRow);
                return rowInsuranceCompanysRow;
            }

            /// <summary>
            /// Rows.Find searches by the primary key set in InitClass, so the values must be in key
            /// order, ID first. It returns null when no row matches, for example ("I9","C1") in an
            /// empty table.
            /// </summary>
            public InsuranceCompanysRow FindByInsuranceCompanyIdCompanyId(string InsuranceCompanyId, string CompanyId) => ((InsuranceCompanysRow)(this.Rows.Find(new object[] {
                            InsuranceCompanyId,
                            CompanyId})));

            /// <summary>
            /// Yields untyped DataRow objects, so foreach over the table needs an explicit cast to
            /// InsuranceCompanysRow.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            /// <summary>
            /// After base.Clone the typed column fields are rebound with InitVars, so the clone's
            /// accessors use the clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                InsuranceCompanysDataTable cln = ((InsuranceCompanysDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when cloning or copying, which keeps the result an
            /// InsuranceCompanysDataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance()=> new InsuranceCompanysDataTable();
            
            /// <summary>
            /// Looks each column up by name, so renaming a column in InitClass without updating it
            /// here leaves the field null.
            /// </summary>
            internal void InitVars() {
                this.columnInsuranceCompanyId = base.Columns["InsuranceCompanyId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnInsuranceCompanyName = base.Columns["InsuranceCompanyName"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
            
            /// <summary>
            /// Six columns with the same ordering rule as the gas station table. Only the ID and
            /// CompanyId are mandatory.
            /// </summary>
            private void InitClass() {
                this.columnInsuranceCompanyId = new global::System.Data.DataColumn("InsuranceCompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceCompanyId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnInsuranceCompanyName = new global::System.Data.DataColumn("InsuranceCompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceCompanyName);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                // For example, ("A","C1") and ("A","C2") can coexist, but a second ("A","C1")
                // fails with ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey23", new global::System.Data.DataColumn[] {
                                this.columnInsuranceCompanyId,
                                this.columnCompanyId}, true));
                this.columnInsuranceCompanyId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached row whose unset columns hold DBNull until the caller assigns
            /// them.
            /// </summary>
            public InsuranceCompanysRow NewInsuranceCompanysRow() => ((InsuranceCompanysRow)(this.NewRow()));

            /// <summary>
            /// Keeps every row in this table an InsuranceCompanysRow, which the casts in the
            /// indexer and Find depend on.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) => new InsuranceCompanysRow(builder);

            protected override global::System.Type GetRowType() => typeof(InsuranceCompanysRow);
            
            /// <summary>
            /// The base event fires before the typed one, and e.Action tells handlers whether the
            /// row was added, changed or committed.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.insuranceCompanysRowChanged != null)) this.insuranceCompanysRowChanged(this, new InsuranceCompanysRowChangeEvent(((InsuranceCompanysRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// A handler exception here propagates from the pending row operation.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.insuranceCompanysRowChanging != null)) this.insuranceCompanysRowChanging(this, new InsuranceCompanysRowChangeEvent(((InsuranceCompanysRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// After deletion the row's current values are no longer readable, so handlers should
            /// use Action or the original version.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.insuranceCompanysRowDeleted != null)) this.insuranceCompanysRowDeleted(this, new InsuranceCompanysRowChangeEvent(((InsuranceCompanysRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Fires while values are still readable, before the row state becomes Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.insuranceCompanysRowDeleting != null)) this.insuranceCompanysRowDeleting(this, new InsuranceCompanysRowChangeEvent(((InsuranceCompanysRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Detaches the row directly, so no Deleted state is left in the change set.
            /// </summary>
            public void RemoveInsuranceCompanysRow(InsuranceCompanysRow row) => this.Rows.Remove(row);
        }
        
        /// <summary>
        ///表示强类型的 DataRow。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InsuranceCompanysRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached at construction; every property below indexes through it.
            /// </summary>
            private InsuranceCompanysDataTable tableInsuranceCompanys;

            internal InsuranceCompanysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) => this.tableInsuranceCompanys = ((InsuranceCompanysDataTable)(this.Table));
            
            /// <summary>
            /// Read without a DBNull guard because the column disallows nulls once a row is added.
            /// </summary>
            public string InsuranceCompanyId {
                get => ((string)(this[this.tableInsuranceCompanys.InsuranceCompanyIdColumn]));
                set => this[this.tableInsuranceCompanys.InsuranceCompanyIdColumn] = value;
            }
            
            public string CompanyId {
                get => ((string)(this[this.tableInsuranceCompanys.CompanyIdColumn]));
                set => this[this.tableInsuranceCompanys.CompanyIdColumn] = value;
            }
            
            /// <summary>
            /// Wraps the DBNull cast failure in StrongTypingException; check
            /// IsInsuranceCompanyNameNull first.
            /// </summary>
            public string InsuranceCompanyName {
                get {
                    try {
                        return ((string)(this[this.tableInsuranceCompanys.InsuranceCompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableInsuranceCompanys.InsuranceCompanyNameColumn] = value;
            }
            
            /// <summary>
            /// Same guarded read as the name column.
            /// </summary>
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableInsuranceCompanys.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableInsuranceCompanys.RemarkColumn] = value;
            }
            
            /// <summary>
            /// Throws StrongTypingException when unset; check IsOperatorNull first.
            /// </summary>
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableInsuranceCompanys.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableInsuranceCompanys.OperatorColumn] = value;
            }
            
            /// <summary>
            /// Unboxes a DateTime, so a DBNull value throws StrongTypingException rather than
            /// returning a default.
            /// </summary>
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInsuranceCompanys.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableInsuranceCompanys.OperationTimeColumn] = value;
            }

            /// <summary>
            /// There is no Is/Set Null pair for the key columns, matching their AllowDBNull
            /// setting.
            /// </summary>
            public bool IsInsuranceCompanyNameNull() => this.IsNull(this.tableInsuranceCompanys.InsuranceCompanyNameColumn);

            public void SetInsuranceCompanyNameNull() {
                this[this.tableInsuranceCompanys.InsuranceCompanyNameColumn] = global::System.Convert.DBNull;
            }

            public bool IsRemarkNull() => this.IsNull(this.tableInsuranceCompanys.RemarkColumn);

            public void SetRemarkNull() {
                this[this.tableInsuranceCompanys.RemarkColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperatorNull() => this.IsNull(this.tableInsuranceCompanys.OperatorColumn);

            public void SetOperatorNull() {
                this[this.tableInsuranceCompanys.OperatorColumn] = global::System.Convert.DBNull;
            }

            public bool IsOperationTimeNull() => this.IsNull(this.tableInsuranceCompanys.OperationTimeColumn);

            /// <summary>
            /// Writes DBNull.Value, the only way to clear a DateTime column through this class.
            /// </summary>
            public void SetOperationTimeNull() {
                this[this.tableInsuranceCompanys.OperationTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InsuranceCompanysRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Immutable event payload holding the typed row that the table passes in.
            /// </summary>
            private InsuranceCompanysRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// The row and action are stored as given; Row can be null only if the caller passes
            /// null.
            /// </summary>
            public InsuranceCompanysRowChangeEvent(InsuranceCompanysRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public InsuranceCompanysRow Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class InsurancesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column handles for the insurance table, set by InitClass and rebound by InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnInsuranceId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnInsuranceName;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            /// <summary>
            /// ct backs InsurancesRowChanged, cu backs InsurancesRowChanging, cv backs
            /// InsurancesRowDeleted and cw backs InsurancesRowDeleting, as the event accessors
            /// below show.
            /// </summary>
            private InsurancesRowChangeEventHandler ct;
            
            private InsurancesRowChangeEventHandler cu;
            
            private InsurancesRowChangeEventHandler cv;
            
            private InsurancesRowChangeEventHandler cw;
            
            /// <summary>
            /// Names the table "Insurances" and builds its schema.
            /// </summary>
            internal InsurancesDataTable() : 
                    base("Insurances") => this.InitClass();

            /// <summary>
            /// Copies settings only where they differ from the source DataSet. A source with no
            /// DataSet throws NullReferenceException.
            /// </summary>
            internal InsurancesDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;
                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted but not yet accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            internal global::System.Data.DataColumn InsuranceIdColumn => this.columnInsuranceId;

            internal global::System.Data.DataColumn CompanyIdColumn => this.columnCompanyId;

            internal global::System.Data.DataColumn InsuranceNameColumn => this.columnInsuranceName;

            internal global::System.Data.DataColumn RemarkColumn => this.columnRemark;

            internal global::System.Data.DataColumn OperatorColumn => this.columnOperator;

            internal global::System.Data.DataColumn OperationTimeColumn => this.columnOperationTime;
            
            /// <summary>
            /// Casts the stored row; an out-of-range index throws from Rows.
            /// </summary>
            public InsurancesRow this[int index] => ((InsurancesRow)(this.Rows[index]));
            
            /// <summary>
            /// Combines into ct under the instance lock; OnRowChanged reads ct to raise the event.
            /// </summary>
            public event InsurancesRowChangeEventHandler InsurancesRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.ct = (InsurancesRowChangeEventHandler)global::System.Delegate.Combine(this.ct, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.ct = (InsurancesRowChangeEventHandler)global::System.Delegate.Remove(this.ct, value);
            }
            
            /// <summary>
            /// Handlers stored in cu run from OnRowChanging, before the change is accepted.
            /// </summary>
            public event InsurancesRowChangeEventHandler InsurancesRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.cu = (InsurancesRowChangeEventHandler)global::System.Delegate.Combine(this.cu, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.cu = (InsurancesRowChangeEventHandler)global::System.Delegate.Remove(this.cu, value);
            }
            
            /// <summary>
            /// Handlers stored in cv are called from OnRowDeleted after the base deletion event.
            /// </summary>
            public event InsurancesRowChangeEventHandler InsurancesRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.cv = (InsurancesRowChangeEventHandler)global::System.Delegate.Combine(this.cv, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.cv = (InsurancesRowChangeEventHandler)global::System.Delegate.Remove(this.cv, value);
            }
            
            /// <summary>
            /// Handlers combined into cw are stored and removed here.
            /// </summary>
            public event InsurancesRowChangeEventHandler InsurancesRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.cw = (InsurancesRowChangeEventHandler)global::System.Delegate.Combine(this.cw, value);
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.cw = (InsurancesRowChangeEventHandler)global::System.Delegate.Remove(this.cw, value);
            }

            /// <summary>
            /// Adding a row from another table throws ArgumentException, and a duplicate key pair
            /// throws ConstraintException.
            /// </summary>
            public void AddInsurancesRow(InsurancesRow row) => this.Rows.Add(row);

            /// <summary>
            /// The array order must match the InitClass column order. For example,
            /// ("P1","C1","Cargo",null,"op",now) fills InsuranceId, CompanyId, InsuranceName,
            /// Remark, Operator and OperationTime in that order.
            /// </summary>
            public InsurancesRow AddInsurancesRow(string InsuranceId, string CompanyId, string InsuranceName, string Remark, string Operator, System.DateTime OperationTime) {
                InsurancesRow rowInsurancesRow = ((InsurancesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        InsuranceId,
                        CompanyId,
                        InsuranceName,
                        Remark,
                        Operator,
                        OperationTime};
                rowInsurancesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInsurancesRow);
                return rowInsurancesRow;
            }

            /// <summary>
            /// Pass the key as (InsuranceId, CompanyId); swapped arguments simply find nothing and
            /// return null.
            /// </summary>
            public InsurancesRow FindByInsuranceIdCompanyId(string InsuranceId, string CompanyId) => ((InsurancesRow)(this.Rows.Find(new object[] {
                            InsuranceId,
                            CompanyId})));

            public global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            /// <summary>
            /// Rebinds the typed column fields with InitVars on the copy, so its accessors use its
            /// own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                InsurancesDataTable cln = ((InsurancesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Used by DataTable Clone and Copy, so they produce an InsurancesDataTable instead of
            /// a plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() => new InsurancesDataTable();
            
            /// <summary>
            /// Looks columns up by the names used in InitClass; a name that does not match leaves
            /// the field null.
            /// </summary>
            internal void InitVars() {
                this.columnInsuranceId = base.Columns["InsuranceId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnInsuranceName = base.Columns["InsuranceName"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
            
            /// <summary>
            /// Builds the six columns in order and adds the composite primary key.
            /// </summary>
            private void InitClass() {
                this.columnInsuranceId = new global::System.Data.DataColumn("InsuranceId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnInsuranceName = new global::System.Data.DataColumn("InsuranceName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceName);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                // (InsuranceId, CompanyId) becomes the PrimaryKey that FindByInsuranceIdCompanyId
                // searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey24", new global::System.Data.DataColumn[] {
                                this.columnInsuranceId,
                                this.columnCompanyId}, true));
                this.columnInsuranceId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached InsurancesRow with DBNull in every column until it is assigned.
            /// </summary>
            public InsurancesRow NewInsurancesRow() => ((InsurancesRow)(this.NewRow()));
            
            /// <summary>
            /// Makes every row built by this table an InsurancesRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) => new InsurancesRow(builder);

            protected override global::System.Type GetRowType() => typeof(InsurancesRow);
            
            /// <summary>
            /// Base notification first, then the handlers in ct with the row cast to InsurancesRow.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ct != null)) this.ct(this, new InsurancesRowChangeEvent(((InsurancesRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Handlers in cu see the pending change, and an exception they throw propagates from
            /// the row operation.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.cu != null)) this.cu(this, new InsurancesRowChangeEvent(((InsurancesRow)(e.Row)), e.Action));
            }
            
            /// <summary>
            /// Handlers in cv see a row already marked Deleted, so its current values cannot be
            /// read.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.cv != null)) this.cv(this, new InsurancesRowChangeEvent(((InsurancesRow)(e.Row)), e.Action));
            }
        }
    }
}
