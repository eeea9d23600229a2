#pragma warning disable 1591

namespace Client {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Client : global::System.Data.DataSet
    {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class view_Employees_Positions_Departments_RolesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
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
                this.columnPositionName = new global::System.Data.DataColumn("PositionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPositionName);
                this.columnDepartmentName = new global::System.Data.DataColumn("DepartmentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentName);
                this.columnRoleName = new global::System.Data.DataColumn("RoleName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoleName);
            }
            
            public view_Employees_Positions_Departments_RolesRow Newview_Employees_Positions_Departments_RolesRow() {
                return ((view_Employees_Positions_Departments_RolesRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new view_Employees_Positions_Departments_RolesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(view_Employees_Positions_Departments_RolesRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.view_Employees_Positions_Departments_RolesRowChanged != null)) {
                    this.view_Employees_Positions_Departments_RolesRowChanged(this, new view_Employees_Positions_Departments_RolesRowChangeEvent(((view_Employees_Positions_Departments_RolesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.view_Employees_Positions_Departments_RolesRowChanging != null)) {
                    this.view_Employees_Positions_Departments_RolesRowChanging(this, new view_Employees_Positions_Departments_RolesRowChangeEvent(((view_Employees_Positions_Departments_RolesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.view_Employees_Positions_Departments_RolesRowDeleted != null)) {
                    this.view_Employees_Positions_Departments_RolesRowDeleted(this, new view_Employees_Positions_Departments_RolesRowChangeEvent(((view_Employees_Positions_Departments_RolesRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.view_Employees_Positions_Departments_RolesRowDeleting != null)) {
                    this.view_Employees_Positions_Departments_RolesRowDeleting(this, new view_Employees_Positions_Departments_RolesRowChangeEvent(((view_Employees_Positions_Departments_RolesRow)(e.Row)), e.Action));
                }
            }
            
            public void Removeview_Employees_Positions_Departments_RolesRow(view_Employees_Positions_Departments_RolesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class view_Employees_Positions_Departments_RolesRow : global::System.Data.DataRow {
            
            private view_Employees_Positions_Departments_RolesDataTable tableview_Employees_Positions_Departments_Roles;
            
            internal view_Employees_Positions_Departments_RolesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableview_Employees_Positions_Departments_Roles = ((view_Employees_Positions_Departments_RolesDataTable)(this.Table));
            }
            
            public string EmployeeId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.CompanyIdColumn] = value;
                }
            }
            
            public string RoleId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.RoleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.RoleIdColumn] = value;
                }
            }
            
            public string PositionId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.PositionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.PositionIdColumn] = value;
                }
            }
            
            public string DepartmentId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.DepartmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.DepartmentIdColumn] = value;
                }
            }
            
            public string DiplomaName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.DiplomaNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.DiplomaNameColumn] = value;
                }
            }
            
            public string TechnicalName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.TechnicalNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.TechnicalNameColumn] = value;
                }
            }
            
            public string SubjectName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.SubjectNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.SubjectNameColumn] = value;
                }
            }
            
            public string SchoolName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.SchoolNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.SchoolNameColumn] = value;
                }
            }
            
            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.CountryNameColumn] = value;
                }
            }
            
            public string ProvinceName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.ProvinceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.ProvinceNameColumn] = value;
                }
            }
            
            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.CityNameColumn] = value;
                }
            }
            
            public string EmployeeName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNameColumn] = value;
                }
            }
            
            public string EmployeePassword {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeePasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeePasswordColumn] = value;
                }
            }
            
            public string EmployeeSex {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeSexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeSexColumn] = value;
                }
            }
            
            public string EmployeeNation {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNationColumn] = value;
                }
            }
            
            public string EmployeeIdentity {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdentityColumn] = value;
                }
            }
            
            public System.DateTime EmployeeBirthday {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeBirthdayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeBirthdayColumn] = value;
                }
            }
            
            public System.DateTime EmployeeWorkingDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeWorkingDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeWorkingDateColumn] = value;
                }
            }
            
            public System.DateTime EmployeeStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeStartDateColumn] = value;
                }
            }
            
            public string EmployeeZipCode {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeZipCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeZipCodeColumn] = value;
                }
            }
            
            public string EmployeePhone {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeePhoneColumn] = value;
                }
            }
            
            public string EmployeeHandset {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeHandsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeHandsetColumn] = value;
                }
            }
            
            public string EmployeeEmail {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeEmailColumn] = value;
                }
            }
            
            public string EmployeeWebSite {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeWebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeWebSiteColumn] = value;
                }
            }
            
            public string EmployeeAddress {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeAddressColumn] = value;
                }
            }
            
            public string EmployeePolitical {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeePoliticalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeePoliticalColumn] = value;
                }
            }
            
            public byte[] EmployeeImage {
                get {
                    try {
                        return ((byte[])(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeImageColumn] = value;
                }
            }
            
            public string EmployeeBackground {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeBackgroundColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeBackgroundColumn] = value;
                }
            }
            
            public string EmployeeMark {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeMarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeMarkColumn] = value;
                }
            }
            
            public bool EmployeeIsMarry {
                get {
                    try {
                        return ((bool)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIsMarryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIsMarryColumn] = value;
                }
            }
            
            public bool EmployeeIsCaptain {
                get {
                    try {
                        return ((bool)(this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIsCaptainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIsCaptainColumn] = value;
                }
            }
            
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.RemarkColumn] = value;
                }
            }
            
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.OperatorColumn] = value;
                }
            }
            
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Positions_Departments_Roles.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.OperationTimeColumn] = value;
                }
            }
            
            public string PositionName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.PositionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.PositionNameColumn] = value;
                }
            }
            
            public string DepartmentName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.DepartmentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.DepartmentNameColumn] = value;
                }
            }
            
            public string RoleName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Positions_Departments_Roles.RoleNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Positions_Departments_Roles.RoleNameColumn] = value;
                }
            }
            
            public bool IsEmployeeIdNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeIdColumn);
            }
            
            public void SetEmployeeIdNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.CompanyIdColumn);
            }
            
            public void SetCompanyIdNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.CompanyIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRoleIdNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.RoleIdColumn);
            }
            
            public void SetRoleIdNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.RoleIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPositionIdNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.PositionIdColumn);
            }
            
            public void SetPositionIdNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.PositionIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDepartmentIdNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.DepartmentIdColumn);
            }
            
            public void SetDepartmentIdNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.DepartmentIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDiplomaNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.DiplomaNameColumn);
            }
            
            public void SetDiplomaNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.DiplomaNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTechnicalNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.TechnicalNameColumn);
            }
            
            public void SetTechnicalNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.TechnicalNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSubjectNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.SubjectNameColumn);
            }
            
            public void SetSubjectNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.SubjectNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSchoolNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.SchoolNameColumn);
            }
            
            public void SetSchoolNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.SchoolNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCountryNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.CountryNameColumn);
            }
            
            public void SetCountryNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.CountryNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsProvinceNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.ProvinceNameColumn);
            }
            
            public void SetProvinceNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.ProvinceNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCityNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.CityNameColumn);
            }
            
            public void SetCityNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.CityNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNameNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeNameColumn);
            }
            
            public void SetEmployeeNameNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeePasswordNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeePasswordColumn);
            }
            
            public void SetEmployeePasswordNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeePasswordColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeSexNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeSexColumn);
            }
            
            public void SetEmployeeSexNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeSexColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeNationNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeNationColumn);
            }
            
            public void SetEmployeeNationNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeNationColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeIdentityNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeIdentityColumn);
            }
            
            public void SetEmployeeIdentityNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeIdentityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeBirthdayNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeBirthdayColumn);
            }
            
            public void SetEmployeeBirthdayNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeBirthdayColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeWorkingDateNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeWorkingDateColumn);
            }
            
            public void SetEmployeeWorkingDateNull() {
                this[this.tableview_Employees_Positions_Departments_Roles.EmployeeWorkingDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEmployeeStartDateNull() {
                return this.IsNull(this.tableview_Employees_Positions_Departments_Roles.EmployeeStartDateColumn);
            }
        }
    }
}

#pragma warning restore 1591
