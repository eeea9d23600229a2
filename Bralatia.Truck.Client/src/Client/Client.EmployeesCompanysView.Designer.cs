namespace Client {
    
    
    /// <summary>
    ///表示具有多个不相关的表的内存中缓存。
    ///</summary>
    public partial class Client : System.Data.DataSet {
        /// <summary>
        ///表示 view_Employees_Companys DataTable 的强类型表示形式。
        ///</summary>
        public partial class view_Employees_CompanysDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            internal global::System.Data.DataColumn EmployeePasswordColumn {
                get {
                    return this.columnEmployeePassword;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeSexColumn {
                get {
                    return this.columnEmployeeSex;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeNationColumn {
                get {
                    return this.columnEmployeeNation;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeIdentityColumn {
                get {
                    return this.columnEmployeeIdentity;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeBirthdayColumn {
                get {
                    return this.columnEmployeeBirthday;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeWorkingDateColumn {
                get {
                    return this.columnEmployeeWorkingDate;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeStartDateColumn {
                get {
                    return this.columnEmployeeStartDate;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeZipCodeColumn {
                get {
                    return this.columnEmployeeZipCode;
                }
            }
            
            internal global::System.Data.DataColumn EmployeePhoneColumn {
                get {
                    return this.columnEmployeePhone;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeHandsetColumn {
                get {
                    return this.columnEmployeeHandset;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeEmailColumn {
                get {
                    return this.columnEmployeeEmail;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeWebSiteColumn {
                get {
                    return this.columnEmployeeWebSite;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeAddressColumn {
                get {
                    return this.columnEmployeeAddress;
                }
            }
            
            internal global::System.Data.DataColumn EmployeePoliticalColumn {
                get {
                    return this.columnEmployeePolitical;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeImageColumn {
                get {
                    return this.columnEmployeeImage;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeBackgroundColumn {
                get {
                    return this.columnEmployeeBackground;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeMarkColumn {
                get {
                    return this.columnEmployeeMark;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeIsMarryColumn {
                get {
                    return this.columnEmployeeIsMarry;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeIsCaptainColumn {
                get {
                    return this.columnEmployeeIsCaptain;
                }
            }
            
            internal global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            internal global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }
            
            internal global::System.Data.DataColumn OperationTimeColumn {
                get {
                    return this.columnOperationTime;
                }
            }
            
            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            internal global::System.Data.DataColumn CompanyReportHeaderColumn {
                get {
                    return this.columnCompanyReportHeader;
                }
            }
            
            internal global::System.Data.DataColumn CompanyStartDate1Column {
                get {
                    return this.columnCompanyStartDate1;
                }
            }
            
            internal global::System.Data.DataColumn CompanyStartDatesColumn {
                get {
                    return this.columnCompanyStartDates;
                }
            }
            
            internal global::System.Data.DataColumn CompanyShowColumn {
                get {
                    return this.columnCompanyShow;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIsTipColumn {
                get {
                    return this.columnCompanyIsTip;
                }
            }
            
            public view_Employees_CompanysRow this[int index] {
                get {
                    return ((view_Employees_CompanysRow)(this.Rows[index]));
                }
            }
            
            public event view_Employees_CompanysRowChangeEventHandler view_Employees_CompanysRowChanged;
            
            public event view_Employees_CompanysRowChangeEventHandler view_Employees_CompanysRowChanging;
            
            public event view_Employees_CompanysRowChangeEventHandler view_Employees_CompanysRowDeleted;
            
            public event view_Employees_CompanysRowChangeEventHandler view_Employees_CompanysRowDeleting;

            public void Addview_Employees_CompanysRow(view_Employees_CompanysRow row) {
                this.Rows.Add(row);
            }
            
            public view_Employees_CompanysRow Addview_Employees_CompanysRow(string EmployeeId, string CompanyId, string RoleId, string PositionId, string DepartmentId, string DiplomaName, string TechnicalName, string SubjectName, string SchoolName, string CountryName, string ProvinceName, string CityName, string EmployeeName, string EmployeePassword, string EmployeeSex, string EmployeeNation, string EmployeeIdentity, System.DateTime EmployeeBirthday, System.DateTime EmployeeWorkingDate, System.DateTime EmployeeStartDate, string EmployeeZipCode, string EmployeePhone, string EmployeeHandset, string EmployeeEmail, string EmployeeWebSite, string EmployeeAddress, string EmployeePolitical, byte[] EmployeeImage, string EmployeeBackground, string EmployeeMark, bool EmployeeIsMarry, bool EmployeeIsCaptain, string Remark, string Operator, System.DateTime OperationTime, string CompanyName, string CompanyReportHeader, System.DateTime CompanyStartDate1, int CompanyStartDates, bool CompanyShow, bool CompanyIsTip) {
                view_Employees_CompanysRow rowview_Employees_CompanysRow = ((view_Employees_CompanysRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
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
                        OperationTime,
                        CompanyName,
                        CompanyReportHeader,
                        CompanyStartDate1,
                        CompanyStartDates,
                        CompanyShow,
                        CompanyIsTip};
                rowview_Employees_CompanysRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowview_Employees_CompanysRow);
                return rowview_Employees_CompanysRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override System.Data.DataTable Clone() {
                view_Employees_CompanysDataTable cln = ((view_Employees_CompanysDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override System.Data.DataTable CreateInstance() {
                return new view_Employees_CompanysDataTable();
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
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyReportHeader = base.Columns["CompanyReportHeader"];
                this.columnCompanyStartDate1 = base.Columns["CompanyStartDate1"];
                this.columnCompanyStartDates = base.Columns["CompanyStartDates"];
                this.columnCompanyShow = base.Columns["CompanyShow"];
                this.columnCompanyIsTip = base.Columns["CompanyIsTip"];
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
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyReportHeader = new global::System.Data.DataColumn("CompanyReportHeader", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyReportHeader);
                this.columnCompanyStartDate1 = new global::System.Data.DataColumn("CompanyStartDate1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStartDate1);
                this.columnCompanyStartDates = new global::System.Data.DataColumn("CompanyStartDates", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStartDates);
                this.columnCompanyShow = new global::System.Data.DataColumn("CompanyShow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyShow);
                this.columnCompanyIsTip = new global::System.Data.DataColumn("CompanyIsTip", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyIsTip);
            }
            
            public view_Employees_CompanysRow Newview_Employees_CompanysRow() {
                return ((view_Employees_CompanysRow)(this.NewRow()));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new view_Employees_CompanysRow(builder);
            }
            
            protected override System.Type GetRowType() {
                return typeof(view_Employees_CompanysRow);
            }
            
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.view_Employees_CompanysRowChanged != null)) {
                    this.view_Employees_CompanysRowChanged(this, new view_Employees_CompanysRowChangeEvent(((view_Employees_CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.view_Employees_CompanysRowChanging != null)) {
                    this.view_Employees_CompanysRowChanging(this, new view_Employees_CompanysRowChangeEvent(((view_Employees_CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.view_Employees_CompanysRowDeleted != null)) {
                    this.view_Employees_CompanysRowDeleted(this, new view_Employees_CompanysRowChangeEvent(((view_Employees_CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.view_Employees_CompanysRowDeleting != null)) {
                    this.view_Employees_CompanysRowDeleting(this, new view_Employees_CompanysRowChangeEvent(((view_Employees_CompanysRow)(e.Row)), e.Action));
                }
            }
            
            public void Removeview_Employees_CompanysRow(view_Employees_CompanysRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示来自“view_Employees_Companys”表的一个行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class view_Employees_CompanysRow : System.Data.DataRow {
            private view_Employees_CompanysDataTable tableview_Employees_Companys;
            
            internal view_Employees_CompanysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableview_Employees_Companys = ((view_Employees_CompanysDataTable)(this.Table));
            }
            
            public string EmployeeId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.CompanyIdColumn] = value;
                }
            }
            
            public string RoleId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.RoleIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.RoleIdColumn] = value;
                }
            }
            
            public string PositionId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.PositionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.PositionIdColumn] = value;
                }
            }
            
            public string DepartmentId {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.DepartmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.DepartmentIdColumn] = value;
                }
            }
            
            public string DiplomaName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.DiplomaNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.DiplomaNameColumn] = value;
                }
            }
            
            public string TechnicalName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.TechnicalNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.TechnicalNameColumn] = value;
                }
            }
            
            public string SubjectName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.SubjectNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.SubjectNameColumn] = value;
                }
            }
            
            public string SchoolName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.SchoolNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.SchoolNameColumn] = value;
                }
            }
            
            public string CountryName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.CountryNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.CountryNameColumn] = value;
                }
            }
            
            public string ProvinceName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.ProvinceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.ProvinceNameColumn] = value;
                }
            }
            
            public string CityName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.CityNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.CityNameColumn] = value;
                }
            }
            
            public string EmployeeName {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeNameColumn] = value;
                }
            }
            
            public string EmployeePassword {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeePasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeePasswordColumn] = value;
                }
            }
            
            public string EmployeeSex {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeSexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeSexColumn] = value;
                }
            }
            
            public string EmployeeNation {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeNationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeNationColumn] = value;
                }
            }
            
            public string EmployeeIdentity {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeIdentityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeIdentityColumn] = value;
                }
            }
            
            public System.DateTime EmployeeBirthday {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Companys.EmployeeBirthdayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeBirthdayColumn] = value;
                }
            }
            
            public System.DateTime EmployeeWorkingDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Companys.EmployeeWorkingDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeWorkingDateColumn] = value;
                }
            }
            
            public System.DateTime EmployeeStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableview_Employees_Companys.EmployeeStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeStartDateColumn] = value;
                }
            }
            
            public string EmployeeZipCode {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeZipCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeZipCodeColumn] = value;
                }
            }
            
            public string EmployeePhone {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeePhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeePhoneColumn] = value;
                }
            }
            
            public string EmployeeHandset {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeHandsetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeHandsetColumn] = value;
                }
            }
            
            public string EmployeeEmail {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeEmailColumn] = value;
                }
            }
            
            public string EmployeeWebSite {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeWebSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeWebSiteColumn] = value;
                }
            }
            
            public string EmployeeAddress {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeeAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeeAddressColumn] = value;
                }
            }
            
            public string EmployeePolitical {
                get {
                    try {
                        return ((string)(this[this.tableview_Employees_Companys.EmployeePoliticalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableview_Employees_Companys.EmployeePoliticalColumn] = value;
                }
            }
        }
    }
}
