namespace Client {
    
    
    /// <summary>
    ///表示强类型的 DataSet。
    ///</summary>
    public partial class Client : global::System.Data.DataSet {
        
        private CompanysDataTable tableCompanys;
        
        private CostConditionsDataTable tableCostConditions;
        
        private CostsDataTable tableCosts;
        
        private GasStationsDataTable tableGasStations;
        
        private InsuranceCompanysDataTable tableInsuranceCompanys;
        
        private InsurancesDataTable tableInsurances;
        
        private DriversDataTable tableDrivers;
        
        private EmployeesDataTable tableEmployees;
        
        private view_Employees_CompanysDataTable tableview_Employees_Companys;
        
        private view_Employees_Positions_Departments_RolesDataTable tableview_Employees_Positions_Departments_Roles;
        
        public Client() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CompanysDataTable Companys {
            get {
                return this.tableCompanys;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CostConditionsDataTable CostConditions {
            get {
                return this.tableCostConditions;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CostsDataTable Costs {
            get {
                return this.tableCosts;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GasStationsDataTable GasStations {
            get {
                return this.tableGasStations;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InsuranceCompanysDataTable InsuranceCompanys {
            get {
                return this.tableInsuranceCompanys;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InsurancesDataTable Insurances {
            get {
                return this.tableInsurances;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DriversDataTable Drivers {
            get {
                return this.tableDrivers;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EmployeesDataTable Employees {
            get {
                return this.tableEmployees;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public view_Employees_CompanysDataTable view_Employees_Companys {
            get {
                return this.tableview_Employees_Companys;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public view_Employees_Positions_Departments_RolesDataTable view_Employees_Positions_Departments_Roles {
            get {
                return this.tableview_Employees_Positions_Departments_Roles;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            Client cln = ((Client)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.tableCompanys = ((CompanysDataTable)(base.Tables["Companys"]));
            if ((this.tableCompanys != null)) {
                this.tableCompanys.InitVars();
            }
            this.tableCostConditions = ((CostConditionsDataTable)(base.Tables["CostConditions"]));
            if ((this.tableCostConditions != null)) {
                this.tableCostConditions.InitVars();
            }
            this.tableCosts = ((CostsDataTable)(base.Tables["Costs"]));
            if ((this.tableCosts != null)) {
                this.tableCosts.InitVars();
            }
            this.tableGasStations = ((GasStationsDataTable)(base.Tables["GasStations"]));
            if ((this.tableGasStations != null)) {
                this.tableGasStations.InitVars();
            }
            this.tableInsuranceCompanys = ((InsuranceCompanysDataTable)(base.Tables["InsuranceCompanys"]));
            if ((this.tableInsuranceCompanys != null)) {
                this.tableInsuranceCompanys.InitVars();
            }
            this.tableInsurances = ((InsurancesDataTable)(base.Tables["Insurances"]));
            if ((this.tableInsurances != null)) {
                this.tableInsurances.InitVars();
            }
            this.tableDrivers = ((DriversDataTable)(base.Tables["Drivers"]));
            if ((this.tableDrivers != null)) {
                this.tableDrivers.InitVars();
            }
            this.tableEmployees = ((EmployeesDataTable)(base.Tables["Employees"]));
            if ((this.tableEmployees != null)) {
                this.tableEmployees.InitVars();
            }
            this.tableview_Employees_Companys = ((view_Employees_CompanysDataTable)(base.Tables["view_Employees_Companys"]));
            if ((this.tableview_Employees_Companys != null)) {
                this.tableview_Employees_Companys.InitVars();
            }
            this.tableview_Employees_Positions_Departments_Roles = ((view_Employees_Positions_Departments_RolesDataTable)(base.Tables["view_Employees_Positions_Departments_Roles"]));
            if ((this.tableview_Employees_Positions_Departments_Roles != null)) {
                this.tableview_Employees_Positions_Departments_Roles.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "Client";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Client.xsd";
            this.EnforceConstraints = true;
            this.tableCompanys = new CompanysDataTable();
            base.Tables.Add(this.tableCompanys);
            this.tableCostConditions = new CostConditionsDataTable();
            base.Tables.Add(this.tableCostConditions);
            this.tableCosts = new CostsDataTable();
            base.Tables.Add(this.tableCosts);
            this.tableGasStations = new GasStationsDataTable();
            base.Tables.Add(this.tableGasStations);
            this.tableInsuranceCompanys = new InsuranceCompanysDataTable();
            base.Tables.Add(this.tableInsuranceCompanys);
            this.tableInsurances = new InsurancesDataTable();
            base.Tables.Add(this.tableInsurances);
            this.tableDrivers = new DriversDataTable();
            base.Tables.Add(this.tableDrivers);
            this.tableEmployees = new EmployeesDataTable();
            base.Tables.Add(this.tableEmployees);
            this.tableview_Employees_Companys = new view_Employees_CompanysDataTable();
            base.Tables.Add(this.tableview_Employees_Companys);
            this.tableview_Employees_Positions_Departments_Roles = new view_Employees_Positions_Departments_RolesDataTable();
            base.Tables.Add(this.tableview_Employees_Positions_Departments_Roles);
        }
        
        public delegate void CompanysRowChangeEventHandler(object sender, CompanysRowChangeEvent e);
        
        public delegate void CostConditionsRowChangeEventHandler(object sender, CostConditionsRowChangeEvent e);
        
        public delegate void CostsRowChangeEventHandler(object sender, CostsRowChangeEvent e);
        
        public delegate void GasStationsRowChangeEventHandler(object sender, GasStationsRowChangeEvent e);
        
        public delegate void InsuranceCompanysRowChangeEventHandler(object sender, InsuranceCompanysRowChangeEvent e);
        
        public delegate void InsurancesRowChangeEventHandler(object sender, InsurancesRowChangeEvent e);
        
        public delegate void DriversRowChangeEventHandler(object sender, DriversRowChangeEvent e);
        
        public delegate void EmployeesRowChangeEventHandler(object sender, EmployeesRowChangeEvent e);
        
        public delegate void view_Employees_CompanysRowChangeEventHandler(object sender, view_Employees_CompanysRowChangeEvent e);
        
        public delegate void view_Employees_Positions_Departments_RolesRowChangeEventHandler(object sender, view_Employees_Positions_Departments_RolesRowChangeEvent e);
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CompanysDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnCountryName;
            
            private global::System.Data.DataColumn columnProvinceName;
            
            private global::System.Data.DataColumn columnCityName;
            
            private global::System.Data.DataColumn columnCompanyName;
            
            private global::System.Data.DataColumn columnCompanyShortName;
            
            private global::System.Data.DataColumn columnCompanyLinkman;
            
            private global::System.Data.DataColumn columnCompanyLinkmanPhone;
            
            private global::System.Data.DataColumn columnCompanyMan;
            
            private global::System.Data.DataColumn columnCompanyPhone;
            
            private global::System.Data.DataColumn columnCompanyFax;
            
            private global::System.Data.DataColumn columnCompanyEmail;
            
            private global::System.Data.DataColumn columnCompanyWebSite;
            
            private global::System.Data.DataColumn columnCompanyAddress;
            
            private global::System.Data.DataColumn columnCompanyBank;
            
            private global::System.Data.DataColumn columnCompanyBankAccounts;
            
            private global::System.Data.DataColumn columnCompanyTaxAccounts;
            
            private global::System.Data.DataColumn columnCompanyTaxPercent;
            
            private global::System.Data.DataColumn columnCompanyRegistCount;
            
            private global::System.Data.DataColumn columnCompanyReportHeader;
            
            private global::System.Data.DataColumn columnCompanyStartDate;
            
            private global::System.Data.DataColumn columnCompanyEndDate;
            
            private global::System.Data.DataColumn columnCompanyStatus;
            
            private global::System.Data.DataColumn columnCompanyInitial;
            
            private global::System.Data.DataColumn columnCompanyBusinessLicence;
            
            private global::System.Data.DataColumn columnCompanyStartDate1;
            
            private global::System.Data.DataColumn columnCompanyStartDates;
            
            private global::System.Data.DataColumn columnCompanyShow;
            
            private global::System.Data.DataColumn columnCompanyIsTip;
            
            private global::System.Data.DataColumn columnCompanyMark;
            
            private global::System.Data.DataColumn columnCompanyBackup;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            internal CompanysDataTable() : 
                    base("Companys") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }
            
            internal global::System.Data.DataColumn ProvinceNameColumn {
                get {
                    return this.columnProvinceName;
                }
            }
            
            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }
            
            internal global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            internal global::System.Data.DataColumn CompanyShortNameColumn {
                get {
                    return this.columnCompanyShortName;
                }
            }
            
            internal global::System.Data.DataColumn CompanyLinkmanColumn {
                get {
                    return this.columnCompanyLinkman;
                }
            }
            
            internal global::System.Data.DataColumn CompanyLinkmanPhoneColumn {
                get {
                    return this.columnCompanyLinkmanPhone;
                }
            }
            
            internal global::System.Data.DataColumn CompanyManColumn {
                get {
                    return this.columnCompanyMan;
                }
            }
            
            internal global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            internal global::System.Data.DataColumn CompanyFaxColumn {
                get {
                    return this.columnCompanyFax;
                }
            }
            
            internal global::System.Data.DataColumn CompanyEmailColumn {
                get {
                    return this.columnCompanyEmail;
                }
            }
            
            internal global::System.Data.DataColumn CompanyWebSiteColumn {
                get {
                    return this.columnCompanyWebSite;
                }
            }
            
            internal global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            internal global::System.Data.DataColumn CompanyBankColumn {
                get {
                    return this.columnCompanyBank;
                }
            }
            
            internal global::System.Data.DataColumn CompanyBankAccountsColumn {
                get {
                    return this.columnCompanyBankAccounts;
                }
            }
            
            internal global::System.Data.DataColumn CompanyTaxAccountsColumn {
                get {
                    return this.columnCompanyTaxAccounts;
                }
            }
            
            internal global::System.Data.DataColumn CompanyTaxPercentColumn {
                get {
                    return this.columnCompanyTaxPercent;
                }
            }
            
            internal global::System.Data.DataColumn CompanyRegistCountColumn {
                get {
                    return this.columnCompanyRegistCount;
                }
            }
            
            internal global::System.Data.DataColumn CompanyReportHeaderColumn {
                get {
                    return this.columnCompanyReportHeader;
                }
            }
            
            internal global::System.Data.DataColumn CompanyStartDateColumn {
                get {
                    return this.columnCompanyStartDate;
                }
            }
            
            internal global::System.Data.DataColumn CompanyEndDateColumn {
                get {
                    return this.columnCompanyEndDate;
                }
            }
            
            internal global::System.Data.DataColumn CompanyStatusColumn {
                get {
                    return this.columnCompanyStatus;
                }
            }
            
            internal global::System.Data.DataColumn CompanyInitialColumn {
                get {
                    return this.columnCompanyInitial;
                }
            }
            
            internal global::System.Data.DataColumn CompanyBusinessLicenceColumn {
                get {
                    return this.columnCompanyBusinessLicence;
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
            
            internal global::System.Data.DataColumn CompanyMarkColumn {
                get {
                    return this.columnCompanyMark;
                }
            }
            
            internal global::System.Data.DataColumn CompanyBackupColumn {
                get {
                    return this.columnCompanyBackup;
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
            
            public CompanysRow this[int index] {
                get {
                    return ((CompanysRow)(this.Rows[index]));
                }
            }
            
            public event CompanysRowChangeEventHandler CompanysRowChanged;
            
            public event CompanysRowChangeEventHandler CompanysRowChanging;
            
            public event CompanysRowChangeEventHandler CompanysRowDeleted;
            
            public event CompanysRowChangeEventHandler CompanysRowDeleting;
            
            public void AddCompanysRow(CompanysRow row) {
                this.Rows.Add(row);
            }
            
            public CompanysRow AddCompanysRow(string CompanyId, string CountryName, string ProvinceName, string CityName, string CompanyName, string CompanyShortName, string CompanyLinkman, string CompanyLinkmanPhone, string CompanyMan, string CompanyPhone, string CompanyFax, string CompanyEmail, string CompanyWebSite, string CompanyAddress, string CompanyBank, string CompanyBankAccounts, string CompanyTaxAccounts, double CompanyTaxPercent, string CompanyRegistCount, string CompanyReportHeader, System.DateTime CompanyStartDate, System.DateTime CompanyEndDate, string CompanyStatus, string CompanyInitial, string CompanyBusinessLicence, System.DateTime CompanyStartDate1, int CompanyStartDates, bool CompanyShow, bool CompanyIsTip, string CompanyMark, string CompanyBackup, string Remark, string Operator, System.DateTime OperationTime) {
                CompanysRow rowCompanysRow = ((CompanysRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CompanyId,
                        CountryName,
                        ProvinceName,
                        CityName,
                        CompanyName,
                        CompanyShortName,
                        CompanyLinkman,
                        CompanyLinkmanPhone,
                        CompanyMan,
                        CompanyPhone,
                        CompanyFax,
                        CompanyEmail,
                        CompanyWebSite,
                        CompanyAddress,
                        CompanyBank,
                        CompanyBankAccounts,
                        CompanyTaxAccounts,
                        CompanyTaxPercent,
                        CompanyRegistCount,
                        CompanyReportHeader,
                        CompanyStartDate,
                        CompanyEndDate,
                        CompanyStatus,
                        CompanyInitial,
                        CompanyBusinessLicence,
                        CompanyStartDate1,
                        CompanyStartDates,
                        CompanyShow,
                        CompanyIsTip,
                        CompanyMark,
                        CompanyBackup,
                        Remark,
                        Operator,
                        OperationTime};
                rowCompanysRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCompanysRow);
                return rowCompanysRow;
            }
            
            public CompanysRow FindByCompanyId(string CompanyId) {
                return ((CompanysRow)(this.Rows.Find(new object[] {
                            CompanyId})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CompanysDataTable cln = ((CompanysDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CompanysDataTable();
            }
            
            internal void InitVars() {
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnCountryName = base.Columns["CountryName"];
                this.columnProvinceName = base.Columns["ProvinceName"];
                this.columnCityName = base.Columns["CityName"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyShortName = base.Columns["CompanyShortName"];
                this.columnCompanyLinkman = base.Columns["CompanyLinkman"];
                this.columnCompanyLinkmanPhone = base.Columns["CompanyLinkmanPhone"];
                this.columnCompanyMan = base.Columns["CompanyMan"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyFax = base.Columns["CompanyFax"];
                this.columnCompanyEmail = base.Columns["CompanyEmail"];
                this.columnCompanyWebSite = base.Columns["CompanyWebSite"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyBank = base.Columns["CompanyBank"];
                this.columnCompanyBankAccounts = base.Columns["CompanyBankAccounts"];
                this.columnCompanyTaxAccounts = base.Columns["CompanyTaxAccounts"];
                this.columnCompanyTaxPercent = base.Columns["CompanyTaxPercent"];
                this.columnCompanyRegistCount = base.Columns["CompanyRegistCount"];
                this.columnCompanyReportHeader = base.Columns["CompanyReportHeader"];
                this.columnCompanyStartDate = base.Columns["CompanyStartDate"];
                this.columnCompanyEndDate = base.Columns["CompanyEndDate"];
                this.columnCompanyStatus = base.Columns["CompanyStatus"];
                this.columnCompanyInitial = base.Columns["CompanyInitial"];
                this.columnCompanyBusinessLicence = base.Columns["CompanyBusinessLicence"];
                this.columnCompanyStartDate1 = base.Columns["CompanyStartDate1"];
                this.columnCompanyStartDates = base.Columns["CompanyStartDates"];
                this.columnCompanyShow = base.Columns["CompanyShow"];
                this.columnCompanyIsTip = base.Columns["CompanyIsTip"];
                this.columnCompanyMark = base.Columns["CompanyMark"];
                this.columnCompanyBackup = base.Columns["CompanyBackup"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
            
            private void InitClass() {
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnCountryName = new global::System.Data.DataColumn("CountryName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryName);
                this.columnProvinceName = new global::System.Data.DataColumn("ProvinceName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvinceName);
                this.columnCityName = new global::System.Data.DataColumn("CityName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityName);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyShortName = new global::System.Data.DataColumn("CompanyShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyShortName);
                this.columnCompanyLinkman = new global::System.Data.DataColumn("CompanyLinkman", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyLinkman);
                this.columnCompanyLinkmanPhone = new global::System.Data.DataColumn("CompanyLinkmanPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyLinkmanPhone);
                this.columnCompanyMan = new global::System.Data.DataColumn("CompanyMan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyMan);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyFax = new global::System.Data.DataColumn("CompanyFax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyFax);
                this.columnCompanyEmail = new global::System.Data.DataColumn("CompanyEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEmail);
                this.columnCompanyWebSite = new global::System.Data.DataColumn("CompanyWebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyWebSite);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyBank = new global::System.Data.DataColumn("CompanyBank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyBank);
                this.columnCompanyBankAccounts = new global::System.Data.DataColumn("CompanyBankAccounts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyBankAccounts);
                this.columnCompanyTaxAccounts = new global::System.Data.DataColumn("CompanyTaxAccounts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyTaxAccounts);
                this.columnCompanyTaxPercent = new global::System.Data.DataColumn("CompanyTaxPercent", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyTaxPercent);
                this.columnCompanyRegistCount = new global::System.Data.DataColumn("CompanyRegistCount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyRegistCount);
                this.columnCompanyReportHeader = new global::System.Data.DataColumn("CompanyReportHeader", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyReportHeader);
                this.columnCompanyStartDate = new global::System.Data.DataColumn("CompanyStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStartDate);
                this.columnCompanyEndDate = new global::System.Data.DataColumn("CompanyEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEndDate);
                this.columnCompanyStatus = new global::System.Data.DataColumn("CompanyStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStatus);
                this.columnCompanyInitial = new global::System.Data.DataColumn("CompanyInitial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyInitial);
                this.columnCompanyBusinessLicence = new global::System.Data.DataColumn("CompanyBusinessLicence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyBusinessLicence);
                this.columnCompanyStartDate1 = new global::System.Data.DataColumn("CompanyStartDate1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStartDate1);
                this.columnCompanyStartDates = new global::System.Data.DataColumn("CompanyStartDates", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyStartDates);
                this.columnCompanyShow = new global::System.Data.DataColumn("CompanyShow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyShow);
                this.columnCompanyIsTip = new global::System.Data.DataColumn("CompanyIsTip", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyIsTip);
                this.columnCompanyMark = new global::System.Data.DataColumn("CompanyMark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyMark);
                this.columnCompanyBackup = new global::System.Data.DataColumn("CompanyBackup", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyBackup);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey6", new global::System.Data.DataColumn[] {
                                this.columnCompanyId}, true));
                this.columnCompanyId.AllowDBNull = false;
            }
            
            public CompanysRow NewCompanysRow() {
                return ((CompanysRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CompanysRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CompanysRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CompanysRowChanged != null)) {
                    this.CompanysRowChanged(this, new CompanysRowChangeEvent(((CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CompanysRowChanging != null)) {
                    this.CompanysRowChanging(this, new CompanysRowChangeEvent(((CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CompanysRowDeleted != null)) {
                    this.CompanysRowDeleted(this, new CompanysRowChangeEvent(((CompanysRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CompanysRowDeleting != null)) {
                    this.CompanysRowDeleting(this, new CompanysRowChangeEvent(((CompanysRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCompanysRow(CompanysRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class CompanysRow : global::System.Data.DataRow {
            
            private CompanysDataTable tableCompanys;
            
            internal CompanysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCompanys = ((CompanysDataTable)(this.Table));
            }
        }
        
        public partial class CostsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private void InitClass() {
                this.columnCostId = new global::System.Data.DataColumn("CostId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostId);
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnCostName = new global::System.Data.DataColumn("CostName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostName);
                this.columnCostTypeId = new global::System.Data.DataColumn("CostTypeId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostTypeId);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new global::System.Data.DataColumn("OperationTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ClientKey8", new global::System.Data.DataColumn[] {
                                this.columnCostId,
                                this.columnCompanyId}, true));
                this.columnCostId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }
            
            public CostsRow NewCostsRow() {
                return ((CostsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CostsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CostsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CostsRowChanged != null)) {
                    this.CostsRowChanged(this, new CostsRowChangeEvent(((CostsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CostsRowChanging != null)) {
                    this.CostsRowChanging(this, new CostsRowChangeEvent(((CostsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CostsRowDeleted != null)) {
                    this.CostsRowDeleted(this, new CostsRowChangeEvent(((CostsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CostsRowDeleting != null)) {
                    this.CostsRowDeleting(this, new CostsRowChangeEvent(((CostsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCostsRow(CostsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示强类型的 DataRow。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CostsRow : global::System.Data.DataRow {
            
            private CostsDataTable tableCosts;
            
            internal CostsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCosts = ((CostsDataTable)(this.Table));
            }
            
            public string CostId {
                get {
                    return ((string)(this[this.tableCosts.CostIdColumn]));
                }
                set {
                    this[this.tableCosts.CostIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    return ((string)(this[this.tableCosts.CompanyIdColumn]));
                }
                set {
                    this[this.tableCosts.CompanyIdColumn] = value;
                }
            }
            
            public string CostName {
                get {
                    try {
                        return ((string)(this[this.tableCosts.CostNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCosts.CostNameColumn] = value;
                }
            }
            
            public string CostTypeId {
                get {
                    try {
                        return ((string)(this[this.tableCosts.CostTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCosts.CostTypeIdColumn] = value;
                }
            }
            
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableCosts.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCosts.RemarkColumn] = value;
                }
            }
            
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableCosts.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCosts.OperatorColumn] = value;
                }
            }
            
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCosts.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCosts.OperationTimeColumn] = value;
                }
            }
            
            public bool IsCostNameNull() {
                return this.IsNull(this.tableCosts.CostNameColumn);
            }
            
            public void SetCostNameNull() {
                this[this.tableCosts.CostNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCostTypeIdNull() {
                return this.IsNull(this.tableCosts.CostTypeIdColumn);
            }
            
            public void SetCostTypeIdNull() {
                this[this.tableCosts.CostTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRemarkNull() {
                return this.IsNull(this.tableCosts.RemarkColumn);
            }
            
            public void SetRemarkNull() {
                this[this.tableCosts.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperatorNull() {
                return this.IsNull(this.tableCosts.OperatorColumn);
            }
            
            public void SetOperatorNull() {
                this[this.tableCosts.OperatorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperationTimeNull() {
                return this.IsNull(this.tableCosts.OperationTimeColumn);
            }
            
            public void SetOperationTimeNull() {
                this[this.tableCosts.OperationTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class CostsRowChangeEvent : global::System.EventArgs {
            
            private CostsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public CostsRowChangeEvent(CostsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public CostsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class GasStationsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnGasStationId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnGasStationName;
            
            private global::System.Data.DataColumn columnGasStationLinkman;
            
            private global::System.Data.DataColumn columnGasStationLinkmanPhone;
            
            private global::System.Data.DataColumn columnGasStationLinkmanHandset;
            
            private global::System.Data.DataColumn columnGasStationAddress;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            private GasStationsRowChangeEventHandler ck;
            
            private GasStationsRowChangeEventHandler cl;
            
            private GasStationsRowChangeEventHandler cn;
            
            private GasStationsRowChangeEventHandler co;
            
            internal GasStationsDataTable() : 
                    base("GasStations") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn GasStationIdColumn {
                get {
                    return this.columnGasStationId;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            internal global::System.Data.DataColumn GasStationNameColumn {
                get {
                    return this.columnGasStationName;
                }
            }
            
            internal global::System.Data.DataColumn GasStationLinkmanColumn {
                get {
                    return this.columnGasStationLinkman;
                }
            }
            
            internal global::System.Data.DataColumn GasStationLinkmanPhoneColumn {
                get {
                    return this.columnGasStationLinkmanPhone;
                }
            }
            
            internal global::System.Data.DataColumn GasStationLinkmanHandsetColumn {
                get {
                    return this.columnGasStationLinkmanHandset;
                }
            }
            
            internal global::System.Data.DataColumn GasStationAddressColumn {
                get {
                    return this.columnGasStationAddress;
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
            
            public GasStationsRow this[int index] {
                get {
                    return ((GasStationsRow)(this.Rows[index]));
                }
            }
            
            public event GasStationsRowChangeEventHandler GasStationsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ck = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Combine(this.ck, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ck = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Remove(this.ck, value)));
                }
            }
            
            public event GasStationsRowChangeEventHandler GasStationsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.cl = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Combine(this.cl, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.cl = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Remove(this.cl, value)));
                }
            }
            
            public event GasStationsRowChangeEventHandler GasStationsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.cn = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Combine(this.cn, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.cn = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Remove(this.cn, value)));
                }
            }
            
            public event GasStationsRowChangeEventHandler GasStationsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.co = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Combine(this.co, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.co = ((GasStationsRowChangeEventHandler)(global::System.Delegate.Remove(this.co, value)));
                }
            }
            
            public void AddGasStationsRow(GasStationsRow row) {
                this.Rows.Add(row);
            }
            
            public GasStationsRow AddGasStationsRow(string GasStationId, string CompanyId, string GasStationName, string GasStationLinkman, string GasStationLinkmanPhone, string GasStationLinkmanHandset, string GasStationAddress, string Remark, string Operator, System.DateTime OperationTime) {
                GasStationsRow rowGasStationsRow = ((GasStationsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GasStationId,
                        CompanyId,
                        GasStationName,
                        GasStationLinkman,
                        GasStationLinkmanPhone,
                        GasStationLinkmanHandset,
                        GasStationAddress,
                        Remark,
                        Operator,
                        OperationTime};
                rowGasStationsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGasStationsRow);
                return rowGasStationsRow;
            }
            
            public GasStationsRow FindByGasStationIdCompanyId(string GasStationId, string CompanyId) {
                return ((GasStationsRow)(this.Rows.Find(new object[] {
                            GasStationId,
                            CompanyId})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                GasStationsDataTable cln = ((GasStationsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new GasStationsDataTable();
            }
            
            internal void InitVars() {
                this.columnGasStationId = base.Columns["GasStationId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnGasStationName = base.Columns["GasStationName"];
                this.columnGasStationLinkman = base.Columns["GasStationLinkman"];
                this.columnGasStationLinkmanPhone = base.Columns["GasStationLinkmanPhone"];
                this.columnGasStationLinkmanHandset = base.Columns["GasStationLinkmanHandset"];
                this.columnGasStationAddress = base.Columns["GasStationAddress"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
        }
        
        public partial class InsurancesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.cw != null)) {
                    this.cw(this, new InsurancesRowChangeEvent(((InsurancesRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveInsurancesRow(InsurancesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示强类型的 DataRow。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InsurancesRow : global::System.Data.DataRow {
            
            private InsurancesDataTable tableInsurances;
            
            internal InsurancesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInsurances = ((InsurancesDataTable)(this.Table));
            }
            
            public string InsuranceId {
                get {
                    return ((string)(this[this.tableInsurances.InsuranceIdColumn]));
                }
                set {
                    this[this.tableInsurances.InsuranceIdColumn] = value;
                }
            }
            
            public string CompanyId {
                get {
                    return ((string)(this[this.tableInsurances.CompanyIdColumn]));
                }
                set {
                    this[this.tableInsurances.CompanyIdColumn] = value;
                }
            }
            
            public string InsuranceName {
                get {
                    try {
                        return ((string)(this[this.tableInsurances.InsuranceNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInsurances.InsuranceNameColumn] = value;
                }
            }
            
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableInsurances.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInsurances.RemarkColumn] = value;
                }
            }
            
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableInsurances.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInsurances.OperatorColumn] = value;
                }
            }
            
            public System.DateTime OperationTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInsurances.OperationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInsurances.OperationTimeColumn] = value;
                }
            }
            
            public bool IsInsuranceNameNull() {
                return this.IsNull(this.tableInsurances.InsuranceNameColumn);
            }
            
            public void SetInsuranceNameNull() {
                this[this.tableInsurances.InsuranceNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsRemarkNull() {
                return this.IsNull(this.tableInsurances.RemarkColumn);
            }
            
            public void SetRemarkNull() {
                this[this.tableInsurances.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperatorNull() {
                return this.IsNull(this.tableInsurances.OperatorColumn);
            }
            
            public void SetOperatorNull() {
                this[this.tableInsurances.OperatorColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsOperationTimeNull() {
                return this.IsNull(this.tableInsurances.OperationTimeColumn);
            }
            
            public void SetOperationTimeNull() {
                this[this.tableInsurances.OperationTimeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InsurancesRowChangeEvent : global::System.EventArgs {
            
            private InsurancesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public InsurancesRowChangeEvent(InsurancesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public InsurancesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class DriversDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnDriverId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnDriverCardTypeName;
            
            private global::System.Data.DataColumn columnDiplomaName;
            
            private global::System.Data.DataColumn columnBusinessLineName;
            
            private global::System.Data.DataColumn columnCostConditionName;
            
            private global::System.Data.DataColumn columnCreditName;
            
            private global::System.Data.DataColumn columnCountryName;
            
            private global::System.Data.DataColumn columnProvinceName;
            
            private global::System.Data.DataColumn columnCityName;
            
            private global::System.Data.DataColumn columnDriverName;
            
            private global::System.Data.DataColumn columnDriverSex;
            
            private global::System.Data.DataColumn columnDriverCard;
            
            private global::System.Data.DataColumn columnDriverIdentity;
            
            private global::System.Data.DataColumn columnDriverBirthday;
            
            private global::System.Data.DataColumn columnDriverZipCode;
            
            private global::System.Data.DataColumn columnDriverPhone;
            
            private global::System.Data.DataColumn columnDriverHandset;
            
            private global::System.Data.DataColumn columnDriverEmail;
            
            private global::System.Data.DataColumn columnDriverAddress;
            
            private global::System.Data.DataColumn columnDriverStartDate;
            
            private global::System.Data.DataColumn columnDriverTruckCard;
            
            private global::System.Data.DataColumn columnDriverImage;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            private DriversRowChangeEventHandler bx;
            
            private DriversRowChangeEventHandler bz;
            
            private DriversRowChangeEventHandler ca;
            
            private DriversRowChangeEventHandler cb;
            
            internal DriversDataTable() : 
                    base("Drivers") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn DriverIdColumn {
                get {
                    return this.columnDriverId;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            internal global::System.Data.DataColumn DriverCardTypeNameColumn {
                get {
                    return this.columnDriverCardTypeName;
                }
            }
            
            internal global::System.Data.DataColumn DiplomaNameColumn {
                get {
                    return this.columnDiplomaName;
                }
            }
            
            internal global::System.Data.DataColumn BusinessLineNameColumn {
                get {
                    return this.columnBusinessLineName;
                }
            }
            
            internal global::System.Data.DataColumn CostConditionNameColumn {
                get {
                    return this.columnCostConditionName;
                }
            }
            
            internal global::System.Data.DataColumn CreditNameColumn {
                get {
                    return this.columnCreditName;
                }
            }
            
            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }
            
            internal global::System.Data.DataColumn ProvinceNameColumn {
                get {
                    return this.columnProvinceName;
                }
            }
            
            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }
            
            internal global::System.Data.DataColumn DriverNameColumn {
                get {
                    return this.columnDriverName;
                }
            }
            
            internal global::System.Data.DataColumn DriverSexColumn {
                get {
                    return this.columnDriverSex;
                }
            }
            
            internal global::System.Data.DataColumn DriverCardColumn {
                get {
                    return this.columnDriverCard;
                }
            }
            
            internal global::System.Data.DataColumn DriverIdentityColumn {
                get {
                    return this.columnDriverIdentity;
                }
            }
            
            internal global::System.Data.DataColumn DriverBirthdayColumn {
                get {
                    return this.columnDriverBirthday;
                }
            }
            
            internal global::System.Data.DataColumn DriverZipCodeColumn {
                get {
                    return this.columnDriverZipCode;
                }
            }
            
            internal global::System.Data.DataColumn DriverPhoneColumn {
                get {
                    return this.columnDriverPhone;
                }
            }
            
            internal global::System.Data.DataColumn DriverHandsetColumn {
                get {
                    return this.columnDriverHandset;
                }
            }
            
            internal global::System.Data.DataColumn DriverEmailColumn {
                get {
                    return this.columnDriverEmail;
                }
            }
            
            internal global::System.Data.DataColumn DriverAddressColumn {
                get {
                    return this.columnDriverAddress;
                }
            }
            
            internal global::System.Data.DataColumn DriverStartDateColumn {
                get {
                    return this.columnDriverStartDate;
                }
            }
            
            internal global::System.Data.DataColumn DriverTruckCardColumn {
                get {
                    return this.columnDriverTruckCard;
                }
            }
            
            internal global::System.Data.DataColumn DriverImageColumn {
                get {
                    return this.columnDriverImage;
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
            
            public DriversRow this[int index] {
                get {
                    return ((DriversRow)(this.Rows[index]));
                }
            }
            
            public event DriversRowChangeEventHandler DriversRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bx = ((DriversRowChangeEventHandler)(global::System.Delegate.Combine(this.bx, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bx = ((DriversRowChangeEventHandler)(global::System.Delegate.Remove(this.bx, value)));
                }
            }
            
            public event DriversRowChangeEventHandler DriversRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bz = ((DriversRowChangeEventHandler)(global::System.Delegate.Combine(this.bz, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bz = ((DriversRowChangeEventHandler)(global::System.Delegate.Remove(this.bz, value)));
                }
            }
            
            public event DriversRowChangeEventHandler DriversRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ca = ((DriversRowChangeEventHandler)(global::System.Delegate.Combine(this.ca, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ca = ((DriversRowChangeEventHandler)(global::System.Delegate.Remove(this.ca, value)));
                }
            }
            
            public event DriversRowChangeEventHandler DriversRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.cb = ((DriversRowChangeEventHandler)(global::System.Delegate.Combine(this.cb, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.cb = ((DriversRowChangeEventHandler)(global::System.Delegate.Remove(this.cb, value)));
                }
            }
            
            public void AddDriversRow(DriversRow row) {
                this.Rows.Add(row);
            }
            
            public DriversRow AddDriversRow(string DriverId, string CompanyId, string DriverCardTypeName, string DiplomaName, string BusinessLineName, string CostConditionName, string CreditName, string CountryName, string ProvinceName, string CityName, string DriverName, string DriverSex, string DriverCard, string DriverIdentity, System.DateTime DriverBirthday, string DriverZipCode, string DriverPhone, string DriverHandset, string DriverEmail, string DriverAddress, System.DateTime DriverStartDate, string DriverTruckCard, byte[] DriverImage, string Remark, string Operator, System.DateTime OperationTime) {
                DriversRow rowDriversRow = ((DriversRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DriverId,
                        CompanyId,
                        DriverCardTypeName,
                        DiplomaName,
                        BusinessLineName,
                        CostConditionName,
                        CreditName,
                        CountryName,
                        ProvinceName,
                        CityName,
                        DriverName,
                        DriverSex,
                        DriverCard,
                        DriverIdentity,
                        DriverBirthday,
                        DriverZipCode,
                        DriverPhone,
                        DriverHandset,
                        DriverEmail,
                        DriverAddress,
                        DriverStartDate,
                        DriverTruckCard,
                        DriverImage,
                        Remark,
                        Operator,
                        OperationTime};
                rowDriversRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDriversRow);
                return rowDriversRow;
            }
            
            public DriversRow FindByDriverIdCompanyId(string DriverId, string CompanyId) {
                return ((DriversRow)(this.Rows.Find(new object[] {
                            DriverId,
                            CompanyId})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                DriversDataTable cln = ((DriversDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new DriversDataTable();
            }
            
            internal void InitVars() {
                this.columnDriverId = base.Columns["DriverId"];
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnDriverCardTypeName = base.Columns["DriverCardTypeName"];
                this.columnDiplomaName = base.Columns["DiplomaName"];
                this.columnBusinessLineName = base.Columns["BusinessLineName"];
                this.columnCostConditionName = base.Columns["CostConditionName"];
                this.columnCreditName = base.Columns["CreditName"];
                this.columnCountryName = base.Columns["CountryName"];
                this.columnProvinceName = base.Columns["ProvinceName"];
                this.columnCityName = base.Columns["CityName"];
                this.columnDriverName = base.Columns["DriverName"];
                this.columnDriverSex = base.Columns["DriverSex"];
                this.columnDriverCard = base.Columns["DriverCard"];
                this.columnDriverIdentity = base.Columns["DriverIdentity"];
                this.columnDriverBirthday = base.Columns["DriverBirthday"];
                this.columnDriverZipCode = base.Columns["DriverZipCode"];
                this.columnDriverPhone = base.Columns["DriverPhone"];
                this.columnDriverHandset = base.Columns["DriverHandset"];
                this.columnDriverEmail = base.Columns["DriverEmail"];
                this.columnDriverAddress = base.Columns["DriverAddress"];
                this.columnDriverStartDate = base.Columns["DriverStartDate"];
                this.columnDriverTruckCard = base.Columns["DriverTruckCard"];
                this.columnDriverImage = base.Columns["DriverImage"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperator = base.Columns["Operator"];
                this.columnOperationTime = base.Columns["OperationTime"];
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class EmployeesRowChangeEvent : global::System.EventArgs {
            
            private EmployeesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public EmployeesRowChangeEvent(EmployeesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public EmployeesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class view_Employees_CompanysDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnEmployeeId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnRoleId;
            
            private global::System.Data.DataColumn columnPositionId;
            
            private global::System.Data.DataColumn columnDepartmentId;
            
            private global::System.Data.DataColumn columnDiplomaName;
            
            private global::System.Data.DataColumn columnTechnicalName;
            
            private global::System.Data.DataColumn columnSubjectName;
            
            private global::System.Data.DataColumn columnSchoolName;
            
            private global::System.Data.DataColumn columnCountryName;
            
            private global::System.Data.DataColumn columnProvinceName;
            
            private global::System.Data.DataColumn columnCityName;
            
            private global::System.Data.DataColumn columnEmployeeName;
            
            private global::System.Data.DataColumn columnEmployeePassword;
            
            private global::System.Data.DataColumn columnEmployeeSex;
            
            private global::System.Data.DataColumn columnEmployeeNation;
            
            private global::System.Data.DataColumn columnEmployeeIdentity;
            
            private global::System.Data.DataColumn columnEmployeeBirthday;
            
            private global::System.Data.DataColumn columnEmployeeWorkingDate;
            
            private global::System.Data.DataColumn columnEmployeeStartDate;
            
            private global::System.Data.DataColumn columnEmployeeZipCode;
            
            private global::System.Data.DataColumn columnEmployeePhone;
            
            private global::System.Data.DataColumn columnEmployeeHandset;
            
            private global::System.Data.DataColumn columnEmployeeEmail;
            
            private global::System.Data.DataColumn columnEmployeeWebSite;
            
            private global::System.Data.DataColumn columnEmployeeAddress;
            
            private global::System.Data.DataColumn columnEmployeePolitical;
            
            private global::System.Data.DataColumn columnEmployeeImage;
            
            private global::System.Data.DataColumn columnEmployeeBackground;
            
            private global::System.Data.DataColumn columnEmployeeMark;
            
            private global::System.Data.DataColumn columnEmployeeIsMarry;
            
            private global::System.Data.DataColumn columnEmployeeIsCaptain;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            private global::System.Data.DataColumn columnCompanyName;
            
            private global::System.Data.DataColumn columnCompanyReportHeader;
            
            private global::System.Data.DataColumn columnCompanyStartDate1;
            
            private global::System.Data.DataColumn columnCompanyStartDates;
            
            private global::System.Data.DataColumn columnCompanyShow;
            
            private global::System.Data.DataColumn columnCompanyIsTip;
            
            internal view_Employees_CompanysDataTable() : 
                    base("view_Employees_Companys") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeIdColumn {
                get {
                    return this.columnEmployeeId;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            internal global::System.Data.DataColumn RoleIdColumn {
                get {
                    return this.columnRoleId;
                }
            }
            
            internal global::System.Data.DataColumn PositionIdColumn {
                get {
                    return this.columnPositionId;
                }
            }
            
            internal global::System.Data.DataColumn DepartmentIdColumn {
                get {
                    return this.columnDepartmentId;
                }
            }
            
            internal global::System.Data.DataColumn DiplomaNameColumn {
                get {
                    return this.columnDiplomaName;
                }
            }
            
            internal global::System.Data.DataColumn TechnicalNameColumn {
                get {
                    return this.columnTechnicalName;
                }
            }
            
            internal global::System.Data.DataColumn SubjectNameColumn {
                get {
                    return this.columnSubjectName;
                }
            }
            
            internal global::System.Data.DataColumn SchoolNameColumn {
                get {
                    return this.columnSchoolName;
                }
            }
            
            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }
            
            internal global::System.Data.DataColumn ProvinceNameColumn {
                get {
                    return this.columnProvinceName;
                }
            }
            
            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeNameColumn {
                get {
                    return this.columnEmployeeName;
                }
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class view_Employees_CompanysRowChangeEvent : global::System.EventArgs {
            
            private view_Employees_CompanysRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public view_Employees_CompanysRowChangeEvent(view_Employees_CompanysRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public view_Employees_CompanysRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示强类型的 DataTable。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class view_Employees_Positions_Departments_RolesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnEmployeeId;
            
            private global::System.Data.DataColumn columnCompanyId;
            
            private global::System.Data.DataColumn columnRoleId;
            
            private global::System.Data.DataColumn columnPositionId;
            
            private global::System.Data.DataColumn columnDepartmentId;
            
            private global::System.Data.DataColumn columnDiplomaName;
            
            private global::System.Data.DataColumn columnTechnicalName;
            
            private global::System.Data.DataColumn columnSubjectName;
            
            private global::System.Data.DataColumn columnSchoolName;
            
            private global::System.Data.DataColumn columnCountryName;
            
            private global::System.Data.DataColumn columnProvinceName;
            
            private global::System.Data.DataColumn columnCityName;
            
            private global::System.Data.DataColumn columnEmployeeName;
            
            private global::System.Data.DataColumn columnEmployeePassword;
            
            private global::System.Data.DataColumn columnEmployeeSex;
            
            private global::System.Data.DataColumn columnEmployeeNation;
            
            private global::System.Data.DataColumn columnEmployeeIdentity;
            
            private global::System.Data.DataColumn columnEmployeeBirthday;
            
            private global::System.Data.DataColumn columnEmployeeWorkingDate;
            
            private global::System.Data.DataColumn columnEmployeeStartDate;
            
            private global::System.Data.DataColumn columnEmployeeZipCode;
            
            private global::System.Data.DataColumn columnEmployeePhone;
            
            private global::System.Data.DataColumn columnEmployeeHandset;
            
            private global::System.Data.DataColumn columnEmployeeEmail;
            
            private global::System.Data.DataColumn columnEmployeeWebSite;
            
            private global::System.Data.DataColumn columnEmployeeAddress;
            
            private global::System.Data.DataColumn columnEmployeePolitical;
            
            private global::System.Data.DataColumn columnEmployeeImage;
            
            private global::System.Data.DataColumn columnEmployeeBackground;
            
            private global::System.Data.DataColumn columnEmployeeMark;
            
            private global::System.Data.DataColumn columnEmployeeIsMarry;
            
            private global::System.Data.DataColumn columnEmployeeIsCaptain;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnOperationTime;
            
            private global::System.Data.DataColumn columnPositionName;
            
            private global::System.Data.DataColumn columnDepartmentName;
            
            private global::System.Data.DataColumn columnRoleName;
            
            internal view_Employees_Positions_Departments_RolesDataTable() : 
                    base("view_Employees_Positions_Departments_Roles") {
                this.InitClass();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeIdColumn {
                get {
                    return this.columnEmployeeId;
                }
            }
            
            internal global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            internal global::System.Data.DataColumn RoleIdColumn {
                get {
                    return this.columnRoleId;
                }
            }
            
            internal global::System.Data.DataColumn PositionIdColumn {
                get {
                    return this.columnPositionId;
                }
            }
            
            internal global::System.Data.DataColumn DepartmentIdColumn {
                get {
                    return this.columnDepartmentId;
                }
            }
            
            internal global::System.Data.DataColumn DiplomaNameColumn {
                get {
                    return this.columnDiplomaName;
                }
            }
            
            internal global::System.Data.DataColumn TechnicalNameColumn {
                get {
                    return this.columnTechnicalName;
                }
            }
            
            internal global::System.Data.DataColumn SubjectNameColumn {
                get {
                    return this.columnSubjectName;
                }
            }
            
            internal global::System.Data.DataColumn SchoolNameColumn {
                get {
                    return this.columnSchoolName;
                }
            }
            
            internal global::System.Data.DataColumn CountryNameColumn {
                get {
                    return this.columnCountryName;
                }
            }
            
            internal global::System.Data.DataColumn ProvinceNameColumn {
                get {
                    return this.columnProvinceName;
                }
            }
            
            internal global::System.Data.DataColumn CityNameColumn {
                get {
                    return this.columnCityName;
                }
            }
            
            internal global::System.Data.DataColumn EmployeeNameColumn {
                get {
                    return this.columnEmployeeName;
                }
            }
            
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
            
            internal global::System.Data.DataColumn PositionNameColumn {
                get {
                    return this.columnPositionName;
                }
            }
            
            internal global::System.Data.DataColumn DepartmentNameColumn {
                get {
                    return this.columnDepartmentName;
                }
            }
            
            internal global::System.Data.DataColumn RoleNameColumn {
                get {
                    return this.columnRoleName;
                }
            }
            
            public view_Employees_Positions_Departments_RolesRow this[int index] {
                get {
                    return ((view_Employees_Positions_Departments_RolesRow)(this.Rows[index]));
                }
            }
            
            public event view_Employees_Positions_Departments_RolesRowChangeEventHandler view_Employees_Positions_Departments_RolesRowChanged;
            
            public event view_Employees_Positions_Departments_RolesRowChangeEventHandler view_Employees_Positions_Departments_RolesRowChanging;
            
            public event view_Employees_Positions_Departments_RolesRowChangeEventHandler view_Employees_Positions_Departments_RolesRowDeleted;
            
            public event view_Employees_Positions_Departments_RolesRowChangeEventHandler view_Employees_Positions_Departments_RolesRowDeleting;
            
            public void Addview_Employees_Positions_Departments_RolesRow(view_Employees_Positions_Departments_RolesRow row) {
                this.Rows.Add(row);
            }
            
            public view_Employees_Positions_Departments_RolesRow Addview_Employees_Positions_Departments_RolesRow(string EmployeeId, string CompanyId, string RoleId, string PositionId, string DepartmentId, string DiplomaName, string TechnicalName, string SubjectName, string SchoolName, string CountryName, string ProvinceName, string CityName, string EmployeeName, string EmployeePassword, string EmployeeSex, string EmployeeNation, string EmployeeIdentity, System.DateTime EmployeeBirthday, System.DateTime EmployeeWorkingDate, System.DateTime EmployeeStartDate, string EmployeeZipCode, string EmployeePhone, string EmployeeHandset, string EmployeeEmail, string EmployeeWebSite, string EmployeeAddress, string EmployeePolitical, byte[] EmployeeImage, string EmployeeBackground, string EmployeeMark, bool EmployeeIsMarry, bool EmployeeIsCaptain, string Remark, string Operator, System.DateTime OperationTime, string PositionName, string DepartmentName, string RoleName) {
                view_Employees_Positions_Departments_RolesRow rowview_Employees_Positions_Departments_RolesRow = ((view_Employees_Positions_Departments_RolesRow)(this.NewRow()));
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
                        PositionName,
                        DepartmentName,
                        RoleName};
                rowview_Employees_Positions_Departments_RolesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowview_Employees_Positions_Departments_RolesRow);
                return rowview_Employees_Positions_Departments_RolesRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                view_Employees_Positions_Departments_RolesDataTable cln = ((view_Employees_Positions_Departments_RolesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new view_Employees_Positions_Departments_RolesDataTable();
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
                this.columnPositionName = base.Columns["PositionName"];
                this.columnDepartmentName = base.Columns["DepartmentName"];
                this.columnRoleName = base.Columns["RoleName"];
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class view_Employees_Positions_Departments_RolesRowChangeEvent : global::System.EventArgs {
            
            private view_Employees_Positions_Departments_RolesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public view_Employees_Positions_Departments_RolesRowChangeEvent(view_Employees_Positions_Departments_RolesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public view_Employees_Positions_Departments_RolesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
