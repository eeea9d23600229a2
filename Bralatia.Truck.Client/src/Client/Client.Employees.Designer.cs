namespace Client {
    /// <summary>
    ///表示类型化的 DataSet。
    ///</summary>
    public partial class Client : global::System.Data.DataSet {
        /// <summary>
        ///表示类型化的 DataTable。
        ///</summary>
        public partial class EmployeesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {        
            public EmployeesRow AddEmployeesRow(string EmployeeId, string CompanyId, string RoleId, string PositionId, string DepartmentId, string DiplomaName, string TechnicalName, string SubjectName, string SchoolName, string CountryName, string ProvinceName, string CityName, string EmployeeName, string EmployeePassword, string EmployeeSex, string EmployeeNation, string EmployeeIdentity, System.DateTime EmployeeBirthday, System.DateTime EmployeeWorkingDate, System.DateTime EmployeeStartDate, string EmployeeZipCode, string EmployeePhone, string EmployeeHandset, string EmployeeEmail, string EmployeeWebSite, string EmployeeAddress, string EmployeePolitical, byte[] EmployeeImage, string EmployeeBackground, string EmployeeMark, bool EmployeeIsMarry, bool EmployeeIsCaptain, string Remark, string Operator, System.DateTime OperationTime) {
                EmployeesRow rowEmployeesRow = ((EmployeesRow)(this.NewRow()));
                rowEmployeesRow.ItemArray = new object[] {
                        EmployeeId,
                        CompanyId,
                        RoleId,
                        PositionId,
                        DepartmentId,
                        DiplomaName,
                        TechnicalName,
                        SubjectName,
                        SchoolName,
                        CountryName,
                        ProvinceName,
                        CityName,
                        EmployeeName,
                        EmployeePassword,
                        EmployeeSex,
                        EmployeeNation,
                        EmployeeIdentity,
                        EmployeeBirthday,
                        EmployeeWorkingDate,
                        EmployeeStartDate,
                        EmployeeZipCode,
                        EmployeePhone,
                        EmployeeHandset,
                        EmployeeEmail,
                        EmployeeWebSite,
                        EmployeeAddress,
                        EmployeePolitical,
                        EmployeeImage,
                        EmployeeBackground,
                        EmployeeMark,
                        EmployeeIsMarry,
                        EmployeeIsCaptain,
                        Remark,
                        Operator,
                        OperationTime};
                this.Rows.Add(rowEmployeesRow);
                return rowEmployeesRow;
            }

            public EmployeesRow FindByEmployeeIdCompanyId(string EmployeeId, string CompanyId) {
                return ((EmployeesRow)(this.Rows.Find(new object[] {
                            EmployeeId,
                            CompanyId})));
            }

            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                EmployeesDataTable cln = ((EmployeesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new EmployeesDataTable();
            }
            
            internal void InitVars() {
                this.columnEmployeeId = base.Columns["EmployeeId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnRoleId = base.Columns["RoleId"];
                this.columnPositionId = base.Columns["PositionId"];
                this.columnDepartmentId = base.Columns["DepartmentId"];
                this.columnDiplomaName = base.Columns["DiplomaName"];
                this.columnTechnicalName = base.Columns["TechnicalName"];
                this.columnSubjectName = base.Columns["SubjectName"];
                this.columnSchoolName = base.Columns["SchoolName"];
                this.columnCountryName = base.Columns["CountryName"];
                this.columnProvinceName = base.Columns["ProvinceName"];
                this.columnCityName = base.Columns["CityName"];
                this.columnEmployeeName = base.Columns["EmployeeName"];
                this.columnEmployeePassword = base.Columns["EmployeePassword"];
                this.columnEmployeeSex = base.Columns["EmployeeSex"];
                this.columnEmployeeNation = base.Columns["EmployeeNation"];
                this.columnEmployeeIdentity = base.Columns["EmployeeIdentity"];
                this.columnEmployeeBirthday = base.Columns["EmployeeBirthday"];
                this.columnEmployeeWorkingDate = base.Columns["EmployeeWorkingDate"];
                this.columnEmployeeStartDate = base.Columns["EmployeeStartDate"];
                this.columnEmployeeZipCode = base.Columns["EmployeeZipCode"];
                this.columnEmployeePhone = base.Columns["EmployeePhone"];
                this.columnEmployeeHandset = base.Columns["EmployeeHandset"];
                this.columnEmployeeEmail = base.Columns["EmployeeEmail"];
                this.columnEmployeeWebSite = base.Columns["EmployeeWebSite"];
                this.columnEmployeeAddress = base.Columns["EmployeeAddress"];
                this.columnEmployeePolitical = base.Columns["EmployeePolitical"];
                this.columnEmployeeImage = base.Columns["EmployeeImage"];
                this.columnEmployeeBackground = base.Columns["EmployeeBackground"];
                this.columnEmployeeMark = base.Columns["EmployeeMark"];
                this.columnEmployeeIsMarry = base.Columns["EmployeeIsMarry"];
                this.columnEmployeeIsCaptain = base.Columns["EmployeeIsCaptain"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }

            private void InitClass() {
                this.columnEmployeeId = new global::System.Data.DataColumn("EmployeeId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnRoleId = new global::System.Data.DataColumn("RoleId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoleId);
                this.columnPositionId = new global::System.Data.DataColumn("PositionId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPositionId);
                this.columnDepartmentId = new global::System.Data.DataColumn("DepartmentId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentId);
                this.columnDiplomaName = new global::System.Data.DataColumn("DiplomaName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiplomaName);
                this.columnTechnicalName = new global::System.Data.DataColumn("TechnicalName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechnicalName);
                this.columnSubjectName = new global::System.Data.DataColumn("SubjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubjectName);
                this.columnSchoolName = new global::System.Data.DataColumn("SchoolName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchoolName);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryName);
                this.columnProvinceName = new global::System.Data.DataColumn("ProvinceName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvinceName);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityName);
                this.columnEmployeeName = new global::System.Data.DataColumn("EmployeeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeName);
                this.columnEmployeePassword = new global::System.Data.DataColumn("EmployeePassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeePassword);
                this.columnEmployeeSex = new global::System.Data.DataColumn("EmployeeSex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeSex);
                this.columnEmployeeNation = new global::System.Data.DataColumn("EmployeeNation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeNation);
                this.columnEmployeeIdentity = new global::System.Data.DataColumn("EmployeeIdentity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeIdentity);
                this.columnEmployeeBirthday = new global::System.Data.DataColumn("EmployeeBirthday", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeBirthday);
                this.columnEmployeeWorkingDate = new global::System.Data.DataColumn("EmployeeWorkingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeWorkingDate);
                this.columnEmployeeStartDate = new global::System.Data.DataColumn("EmployeeStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeStartDate);
                this.columnEmployeeZipCode = new global::System.Data.DataColumn("EmployeeZipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeZipCode);
                this.columnEmployeePhone = new global::System.Data.DataColumn("EmployeePhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeePhone);
                this.columnEmployeeHandset = new global::System.Data.DataColumn("EmployeeHandset", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeHandset);
                this.columnEmployeeEmail = new global::System.Data.DataColumn("EmployeeEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeEmail);
                this.columnEmployeeWebSite = new global::System.Data.DataColumn("EmployeeWebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeWebSite);
                this.columnEmployeeAddress = new global::System.Data.DataColumn("EmployeeAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeAddress);
                this.columnEmployeePolitical = new global::System.Data.DataColumn("EmployeePolitical", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeePolitical);
                this.columnEmployeeImage = new global::System.Data.DataColumn("EmployeeImage", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeImage);
                this.columnEmployeeBackground = new global::System.Data.DataColumn("EmployeeBackground", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeBackground);
                this.columnEmployeeMark = new global::System.Data.DataColumn("EmployeeMark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeMark);
                this.columnEmployeeIsMarry = new global::System.Data.DataColumn("EmployeeIsMarry", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeIsMarry);
                this.columnEmployeeIsCaptain = new global::System.Data.DataColumn("EmployeeIsCaptain", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployeeIsCaptain);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey20", new global::System.Data.DataColumn[] {
                                this.columnEmployeeId,
                                this.columnCompanyId}, true));
                this.columnEmployeeId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }
            
            public EmployeesRow NewEmployeesRow() {
                return ((EmployeesRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EmployeesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(EmployeesRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.cc != null)) {
                    this.cc(this, new EmployeesRowChangeEvent(((EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.cd != null)) {
                    this.cd(this, new EmployeesRowChangeEvent(((EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ce != null)) {
                    this.ce(this, new EmployeesRowChangeEvent(((EmployeesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.cf != null)) {
                    this.cf(this, new EmployeesRowChangeEvent(((EmployeesRow)(e.Row)), e.Action));
                }
            }

            public void RemoveEmployeesRow(EmployeesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示 Employees 表中的一个强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class EmployeesRow : global::System.Data.DataRow {            
            private EmployeesDataTable tableEmployees;
            
            internal EmployeesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmployees = ((EmployeesDataTable)(this.Table));
            }
            
            public string EmployeeId {
                get {
                    return ((string)(this[this.tableEmployees.EmployeeIdColumn]));
                }
                set {
                    this[this.tableEmployees.EmployeeIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    return ((string)(this[this.tableEmployees.CompanyIdColumn]));
                }
                set {
                    this[this.tableEmployees.CompanyIdColumn] = value;
                }
            }
            
            public string RoleId {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.RoleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.RoleIdColumn] = value;
                }
            }
            
            public string PositionId {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.PositionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.PositionIdColumn] = value;
                }
            }
            
            public string DepartmentId {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.DepartmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.DepartmentIdColumn] = value;
                }
            }
            
            public string DiplomaName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.DiplomaNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.DiplomaNameColumn] = value;
                }
            }
            
            public string TechnicalName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.TechnicalNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.TechnicalNameColumn] = value;
                }
            }
            
            public string SubjectName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.SubjectNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.SubjectNameColumn] = value;
                }
            }
            
            public string SchoolName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.SchoolNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.SchoolNameColumn] = value;
                }
            }
            
            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.CountryNameColumn] = value;
                }
            }
            
            public string ProvinceName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.ProvinceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.ProvinceNameColumn] = value;
                }
            }
            
            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.CityNameColumn] = value;
                }
            }
            
            public string EmployeeName {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeNameColumn] = value;
                }
            }
            
            public string EmployeePassword {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeePasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeePasswordColumn] = value;
                }
            }
            
            public string EmployeeSex {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeSexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeSexColumn] = value;
                }
            }
            
            public string EmployeeNation {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeNationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeNationColumn] = value;
                }
            }
            
            public string EmployeeIdentity {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeIdentityColumn] = value;
                }
            }
            
            public System.DateTime EmployeeBirthday {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEmployees.EmployeeBirthdayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeBirthdayColumn] = value;
                }
            }
            
            public System.DateTime EmployeeWorkingDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEmployees.EmployeeWorkingDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeWorkingDateColumn] = value;
                }
            }
            
            public System.DateTime EmployeeStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEmployees.EmployeeStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeStartDateColumn] = value;
                }
            }
            
            public string EmployeeZipCode {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeZipCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeZipCodeColumn] = value;
                }
            }
            
            public string EmployeePhone {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeePhoneColumn] = value;
                }
            }
            
            public string EmployeeHandset {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeHandsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeHandsetColumn] = value;
                }
            }
            
            public string EmployeeEmail {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeEmailColumn] = value;
                }
            }
            
            public string EmployeeWebSite {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeWebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeWebSiteColumn] = value;
                }
            }
            
            public string EmployeeAddress {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeAddressColumn] = value;
                }
            }
            
            public string EmployeePolitical {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeePoliticalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeePoliticalColumn] = value;
                }
            }
            
            public byte[] EmployeeImage {
                get {
                    try {
                        return ((byte[])(this[this.tableEmployees.EmployeeImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeImageColumn] = value;
                }
            }
            
            public string EmployeeBackground {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeBackgroundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeBackgroundColumn] = value;
                }
            }
            
            public string EmployeeMark {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.EmployeeMarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeMarkColumn] = value;
                }
            }
            
            public bool EmployeeIsMarry {
                get {
                    try {
                        return ((bool)(this[this.tableEmployees.EmployeeIsMarryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeIsMarryColumn] = value;
                }
            }
            
            public bool EmployeeIsCaptain {
                get {
                    try {
                        return ((bool)(this[this.tableEmployees.EmployeeIsCaptainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.EmployeeIsCaptainColumn] = value;
                }
            }
            
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.RemarkColumn] = value;
                }
            }
            
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableEmployees.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.OperatorColumn] = value;
                }
            }
            
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEmployees.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEmployees.OperationTimeColumn] = value;
                }
            }
            
            public bool IsRoleIdNull() {
                return this.IsNull(this.tableEmployees.RoleIdColumn);
            }
            
            public void SetRoleIdNull() {
                this[this.tableEmployees.RoleIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPositionIdNull() {
                return this.IsNull(this.tableEmployees.PositionIdColumn);
            }
            
            public void SetPositionIdNull() {
                this[this.tableEmployees.PositionIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDepartmentIdNull() {
                return this.IsNull(this.tableEmployees.DepartmentIdColumn);
            }
            
            public void SetDepartmentIdNull() {
                this[this.tableEmployees.DepartmentIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDiplomaNameNull() {
                return this.IsNull(this.tableEmployees.DiplomaNameColumn);
            }
            
            public void SetDiplomaNameNull() {
                this[this.tableEmployees.DiplomaNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTechnicalNameNull() {
                return this.IsNull(this.tableEmployees.TechnicalNameColumn);
            }
            
            public void SetTechnicalNameNull() {
                this[this.tableEmployees.TechnicalNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSubjectNameNull() {
                return this.IsNull(this.tableEmployees.SubjectNameColumn);
            }
            
            public void SetSubjectNameNull() {
                this[this.tableEmployees.SubjectNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSchoolNameNull() {
                return this.IsNull(this.tableEmployees.SchoolNameColumn);
            }
            
            public void SetSchoolNameNull() {
                this[this.tableEmployees.SchoolNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCountryNameNull() {
                return this.IsNull(this.tableEmployees.CountryNameColumn);
            }
            
            public void SetCountryNameNull() {
                this[this.tableEmployees.CountryNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsProvinceNameNull() {
                return this.IsNull(this.tableEmployees.ProvinceNameColumn);
            }
            
            public void SetProvinceNameNull() {
                this[this.tableEmployees.ProvinceNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCityNameNull() {
                return this.IsNull(this.tableEmployees.CityNameColumn);
            }
            
            public void SetCityNameNull() {
                this[this.tableEmployees.CityNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNameNull() {
                return this.IsNull(this.tableEmployees.EmployeeNameColumn);
            }
            
            public void SetEmployeeNameNull() {
                this[this.tableEmployees.EmployeeNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePasswordNull() {
                return this.IsNull(this.tableEmployees.EmployeePasswordColumn);
            }
            
            public void SetEmployeePasswordNull() {
                this[this.tableEmployees.EmployeePasswordColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeSexNull() {
                return this.IsNull(this.tableEmployees.EmployeeSexColumn);
            }
            
            public void SetEmployeeSexNull() {
                this[this.tableEmployees.EmployeeSexColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNationNull() {
                return this.IsNull(this.tableEmployees.EmployeeNationColumn);
            }
            
            public void SetEmployeeNationNull() {
                this[this.tableEmployees.EmployeeNationColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeIdentityNull() {
                return this.IsNull(this.tableEmployees.EmployeeIdentityColumn);
            }
            
            public void SetEmployeeIdentityNull() {
                this[this.tableEmployees.EmployeeIdentityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeBirthdayNull() {
                return this.IsNull(this.tableEmployees.EmployeeBirthdayColumn);
            }
            
            public void SetEmployeeBirthdayNull() {
                this[this.tableEmployees.EmployeeBirthdayColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeWorkingDateNull() {
                return this.IsNull(this.tableEmployees.EmployeeWorkingDateColumn);
            }
            
            public void SetEmployeeWorkingDateNull() {
                this[this.tableEmployees.EmployeeWorkingDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeStartDateNull() {
                return this.IsNull(this.tableEmployees.EmployeeStartDateColumn);
            }
            
            public void SetEmployeeStartDateNull() {
                this[this.tableEmployees.EmployeeStartDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeZipCodeNull() {
                return this.IsNull(this.tableEmployees.EmployeeZipCodeColumn);
            }
            
            public void SetEmployeeZipCodeNull() {
                this[this.tableEmployees.EmployeeZipCodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePhoneNull() {
                return this.IsNull(this.tableEmployees.EmployeePhoneColumn);
            }
            
            public void SetEmployeePhoneNull() {
                this[this.tableEmployees.EmployeePhoneColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeHandsetNull() {
                return this.IsNull(this.tableEmployees.EmployeeHandsetColumn);
            }
            
            public void SetEmployeeHandsetNull() {
                this[this.tableEmployees.EmployeeHandsetColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
