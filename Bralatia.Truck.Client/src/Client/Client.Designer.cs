namespace Client
{
    using System;

    public partial class Client : System.Data.DataSet
    {
        public partial class DriversDataTable : System.Data.DataTable, System.Collections.IEnumerable
        {
            private void InitClass()
            {
                this.columnDriverId = new System.Data.DataColumn("DriverId", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverId);
                this.columnCompanyId = new System.Data.DataColumn("CompanyId", typeof(string), null,  System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnDriverCardTypeName = new System.Data.DataColumn("DriverCardTypeName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverCardTypeName);
                this.columnDiplomaName = new System.Data.DataColumn("DiplomaName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiplomaName);
                this.columnBusinessLineName = new System.Data.DataColumn("BusinessLineName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBusinessLineName);
                this.columnCostConditionName = new System.Data.DataColumn("CostConditionName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostConditionName);
                this.columnCreditName = new System.Data.DataColumn("CreditName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditName);
                this.columnCountryName = new System.Data.DataColumn("CountryName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryName);
                this.columnProvinceName = new System.Data.DataColumn("ProvinceName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvinceName);
                this.columnCityName = new System.Data.DataColumn("CityName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCityName);
                this.columnDriverName = new System.Data.DataColumn("DriverName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverName);
                this.columnDriverSex = new System.Data.DataColumn("DriverSex", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverSex);
                this.columnDriverCard = new System.Data.DataColumn("DriverCard", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverCard);
                this.columnDriverIdentity = new System.Data.DataColumn("DriverIdentity", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverIdentity);
                this.columnDriverBirthday = new System.Data.DataColumn("DriverBirthday", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverBirthday);
                this.columnDriverZipCode = new System.Data.DataColumn("DriverZipCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverZipCode);
                this.columnDriverPhone = new System.Data.DataColumn("DriverPhone", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverPhone);
                this.columnDriverHandset = new System.Data.DataColumn("DriverHandset", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverHandset);
                this.columnDriverEmail = new System.Data.DataColumn("DriverEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverEmail);
                this.columnDriverAddress = new System.Data.DataColumn("DriverAddress", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverAddress);
                this.columnDriverStartDate = new System.Data.DataColumn("DriverStartDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverStartDate);
                this.columnDriverTruckCard = new System.Data.DataColumn("DriverTruckCard", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverTruckCard);
                this.columnDriverImage = new System.Data.DataColumn("DriverImage", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverImage);
                this.columnRemark = new System.Data.DataColumn("Remark", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperator = new System.Data.DataColumn("Operator", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnOperationTime = new System.Data.DataColumn("OperationTime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationTime);
                this.Constraints.Add(new System.Data.UniqueConstraint("ClientKey19", new System.Data.DataColumn[] { this.columnDriverId, this.columnCompanyId }, true));
                this.columnDriverId.AllowDBNull = false;
                this.columnCompanyId.AllowDBNull = false;
            }

            public DriversRow NewDriversRow()
            {
                return (DriversRow) base.NewRow();
            }

            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)
            {
                return new DriversRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(DriversRow);
            }

            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.bx != null)
                {
                    this.bx(this, new DriversRowChangeEvent((DriversRow) e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.bz != null)
                {
                    this.bz(this, new DriversRowChangeEvent((DriversRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.ca != null)
                {
                    this.ca(this, new DriversRowChangeEvent((DriversRow) e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.cb != null)
                {
                    this.cb(this, new DriversRowChangeEvent((DriversRow) e.Row, e.Action));
                }
            }

            public void RemoveDriversRow(DriversRow row)
            {
                base.Rows.Remove(row);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public partial class EmployeesDataTable : System.Data.DataTable, System.Collections.IEnumerable
        {
            private System.Data.DataColumn columnEmployeeId;
            private System.Data.DataColumn columnCompanyId;
            private System.Data.DataColumn columnRoleId;
            private System.Data.DataColumn columnPositionId;
            private System.Data.DataColumn columnDepartmentId;
            private System.Data.DataColumn columnDiplomaName;
            private System.Data.DataColumn columnTechnicalName;
            private System.Data.DataColumn columnSubjectName;
            private System.Data.DataColumn columnSchoolName;
            private System.Data.DataColumn columnCountryName;
            private System.Data.DataColumn columnProvinceName;
            private System.Data.DataColumn columnCityName;
            private System.Data.DataColumn columnEmployeeName;
            private System.Data.DataColumn columnEmployeePassword;
            private System.Data.DataColumn columnEmployeeSex;
            private System.Data.DataColumn columnEmployeeNation;
            private System.Data.DataColumn columnEmployeeIdentity;
            private System.Data.DataColumn columnEmployeeBirthday;
            private System.Data.DataColumn columnEmployeeWorkingDate;
            private System.Data.DataColumn columnEmployeeStartDate;
            private System.Data.DataColumn columnEmployeeZipCode;
            private System.Data.DataColumn columnEmployeePhone;
            private System.Data.DataColumn columnEmployeeHandset;
            private System.Data.DataColumn columnEmployeeEmail;
            private System.Data.DataColumn columnEmployeeWebSite;
            private System.Data.DataColumn columnEmployeeAddress;
            private System.Data.DataColumn columnEmployeePolitical;
            private System.Data.DataColumn columnEmployeeImage;
            private System.Data.DataColumn columnEmployeeBackground;
            private System.Data.DataColumn columnEmployeeMark;
            private System.Data.DataColumn columnEmployeeIsMarry;
            private System.Data.DataColumn columnEmployeeIsCaptain;
            private System.Data.DataColumn columnRemark;
            private System.Data.DataColumn columnOperator;
            private System.Data.DataColumn columnOperationTime;
            private EmployeesRowChangeEventHandler cc;
            private EmployeesRowChangeEventHandler cd;
            private EmployeesRowChangeEventHandler ce;
            private EmployeesRowChangeEventHandler cf;
            #region EmployeesDataTable
            internal EmployeesDataTable() : base("Employees")
            {
                this.InitClass();
            }

            internal EmployeesDataTable(System.Data.DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    base.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }
            #endregion
            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal System.Data.DataColumn EmployeeIdColumn
            {
                get
                {
                    return this.columnEmployeeId;
                }
            }

            internal System.Data.DataColumn CompanyIdColumn
            {
                get
                {
                    return this.columnCompanyId;
                }
            }

            internal System.Data.DataColumn RoleIdColumn
            {
                get
                {
                    return this.columnRoleId;
                }
            }

            internal System.Data.DataColumn PositionIdColumn
            {
                get
                {
                    return this.columnPositionId;
                }
            }

            internal System.Data.DataColumn DepartmentIdColumn
            {
                get
                {
                    return this.columnDepartmentId;
                }
            }

            internal System.Data.DataColumn DiplomaNameColumn
            {
                get
                {
                    return this.columnDiplomaName;
                }
            }

            internal System.Data.DataColumn TechnicalNameColumn
            {
                get
                {
                    return this.columnTechnicalName;
                }
            }

            internal System.Data.DataColumn SubjectNameColumn
            {
                get
                {
                    return this.columnSubjectName;
                }
            }

            internal System.Data.DataColumn SchoolNameColumn
            {
                get
                {
                    return this.columnSchoolName;
                }
            }

            internal System.Data.DataColumn CountryNameColumn
            {
                get
                {
                    return this.columnCountryName;
                }
            }

            internal System.Data.DataColumn ProvinceNameColumn
            {
                get
                {
                    return this.columnProvinceName;
                }
            }

            internal System.Data.DataColumn CityNameColumn
            {
                get
                {
                    return this.columnCityName;
                }
            }

            internal System.Data.DataColumn EmployeeNameColumn
            {
                get
                {
                    return this.columnEmployeeName;
                }
            }

            internal System.Data.DataColumn EmployeePasswordColumn
            {
                get
                {
                    return this.columnEmployeePassword;
                }
            }

            internal System.Data.DataColumn EmployeeSexColumn
            {
                get
                {
                    return this.columnEmployeeSex;
                }
            }

            internal System.Data.DataColumn EmployeeNationColumn
            {
                get
                {
                    return this.columnEmployeeNation;
                }
            }

            internal System.Data.DataColumn EmployeeIdentityColumn
            {
                get
                {
                    return this.columnEmployeeIdentity;
                }
            }

            internal System.Data.DataColumn EmployeeBirthdayColumn
            {
                get
                {
                    return this.columnEmployeeBirthday;
                }
            }

            internal System.Data.DataColumn EmployeeWorkingDateColumn
            {
                get
                {
                    return this.columnEmployeeWorkingDate;
                }
            }

            internal System.Data.DataColumn EmployeeStartDateColumn
            {
                get
                {
                    return this.columnEmployeeStartDate;
                }
            }

            internal System.Data.DataColumn EmployeeZipCodeColumn
            {
                get
                {
                    return this.columnEmployeeZipCode;
                }
            }

            internal System.Data.DataColumn EmployeePhoneColumn
            {
                get
                {
                    return this.columnEmployeePhone;
                }
            }

            internal System.Data.DataColumn EmployeeHandsetColumn
            {
                get
                {
                    return this.columnEmployeeHandset;
                }
            }

            internal System.Data.DataColumn EmployeeEmailColumn
            {
                get
                {
                    return this.columnEmployeeEmail;
                }
            }

            internal System.Data.DataColumn EmployeeWebSiteColumn
            {
                get
                {
                    return this.columnEmployeeWebSite;
                }
            }

            internal System.Data.DataColumn EmployeeAddressColumn
            {
                get
                {
                    return this.columnEmployeeAddress;
                }
            }

            internal System.Data.DataColumn EmployeePoliticalColumn
            {
                get
                {
                    return this.columnEmployeePolitical;
                }
            }

            internal System.Data.DataColumn EmployeeImageColumn
            {
                get
                {
                    return this.columnEmployeeImage;
                }
            }

            internal System.Data.DataColumn EmployeeBackgroundColumn
            {
                get
                {
                    return this.columnEmployeeBackground;
                }
            }

            internal System.Data.DataColumn EmployeeMarkColumn
            {
                get
                {
                    return this.columnEmployeeMark;
                }
            }

            internal System.Data.DataColumn EmployeeIsMarryColumn
            {
                get
                {
                    return this.columnEmployeeIsMarry;
                }
            }

            internal System.Data.DataColumn EmployeeIsCaptainColumn
            {
                get
                {
                    return this.columnEmployeeIsCaptain;
                }
            }

            internal System.Data.DataColumn RemarkColumn
            {
                get
                {
                    return this.columnRemark;
                }
            }

            internal System.Data.DataColumn OperatorColumn
            {
                get
                {
                    return this.columnOperator;
                }
            }

            internal System.Data.DataColumn OperationTimeColumn
            {
                get
                {
                    return this.columnOperationTime;
                }
            }

            public EmployeesRow this[int index]
            {
                get
                {
                    return (EmployeesRow) this.Rows[index];
                }
            }
            public event EmployeesRowChangeEventHandler EmployeesRowChanged
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.cc = (EmployeesRowChangeEventHandler) System.Delegate.Combine(this.cc, value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.cc = (EmployeesRowChangeEventHandler) System.Delegate.Remove(this.cc, value);
                }
            }

            public event EmployeesRowChangeEventHandler EmployeesRowChanging
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.cd = (EmployeesRowChangeEventHandler) System.Delegate.Combine(this.cd, value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.cd = (EmployeesRowChangeEventHandler) System.Delegate.Remove(this.cd, value);
                }
            }

            public event EmployeesRowChangeEventHandler EmployeesRowDeleted
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.ce = (EmployeesRowChangeEventHandler) System.Delegate.Combine(this.ce, value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.ce = (EmployeesRowChangeEventHandler) System.Delegate.Remove(this.ce, value);
                }
            }

            public event EmployeesRowChangeEventHandler EmployeesRowDeleting
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    this.cf = (EmployeesRowChangeEventHandler) System.Delegate.Combine(this.cf, value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {
                    this.cf = (EmployeesRowChangeEventHandler) System.Delegate.Remove(this.cf, value);
                }
            }

            public void AddEmployeesRow(EmployeesRow row)
            {
                this.Rows.Add(row);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public class DriversRow : System.Data.DataRow
        {
            private DriversDataTable tableDrivers;

            internal DriversRow(System.Data.DataRowBuilder rb) : base(rb)
            {
                this.tableDrivers = (DriversDataTable) this.Table;
            }

            public string DriverId
            {
                get
                {
                    return (string) this[this.tableDrivers.DriverIdColumn];
                }
                set
                {
                    this[this.tableDrivers.DriverIdColumn] = value;
                }
            }

            public string CompanyId
            {
                get
                {
                    return (string) this[this.tableDrivers.CompanyIdColumn];
                }
                set
                {
                    this[this.tableDrivers.CompanyIdColumn] = value;
                }
            }

            public string DriverCardTypeName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverCardTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverCardTypeNameColumn] = value;
                }
            }

            public string DiplomaName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DiplomaNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DiplomaNameColumn] = value;
                }
            }

            public string BusinessLineName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.BusinessLineNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.BusinessLineNameColumn] = value;
                }
            }

            public string CostConditionName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.CostConditionNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.CostConditionNameColumn] = value;
                }
            }

            public string CreditName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.CreditNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.CreditNameColumn] = value;
                }
            }

            public string CountryName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.CountryNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.CountryNameColumn] = value;
                }
            }

            public string ProvinceName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.ProvinceNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.ProvinceNameColumn] = value;
                }
            }

            public string CityName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.CityNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.CityNameColumn] = value;
                }
            }

            public string DriverName
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverNameColumn] = value;
                }
            }

            public string DriverSex
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverSexColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverSexColumn] = value;
                }
            }

            public string DriverCard
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverCardColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverCardColumn] = value;
                }
            }

            public string DriverIdentity
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverIdentityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverIdentityColumn] = value;
                }
            }

            public System.DateTime DriverBirthday
            {
                get
                {
                    try
                    {
                        return (System.DateTime) this[this.tableDrivers.DriverBirthdayColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverBirthdayColumn] = value;
                }
            }

            public string DriverZipCode
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverZipCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverZipCodeColumn] = value;
                }
            }

            public string DriverPhone
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverPhoneColumn] = value;
                }
            }

            public string DriverHandset
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverHandsetColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverHandsetColumn] = value;
                }
            }

            public string DriverEmail
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverEmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverEmailColumn] = value;
                }
            }

            public string DriverAddress
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverAddressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverAddressColumn] = value;
                }
            }

            public System.DateTime DriverStartDate
            {
                get
                {
                    try
                    {
                        return (System.DateTime) this[this.tableDrivers.DriverStartDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverStartDateColumn] = value;
                }
            }

            public string DriverTruckCard
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.DriverTruckCardColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverTruckCardColumn] = value;
                }
            }

            public byte[] DriverImage
            {
                get
                {
                    try
                    {
                        return (byte[]) this[this.tableDrivers.DriverImageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.DriverImageColumn] = value;
                }
            }

            public string Remark
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.RemarkColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.RemarkColumn] = value;
                }
            }

            public string Operator
            {
                get
                {
                    try
                    {
                        return (string) this[this.tableDrivers.OperatorColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.OperatorColumn] = value;
                }
            }

            public System.DateTime OperationTime
            {
                get
                {
                    try
                    {
                        return (System.DateTime) this[this.tableDrivers.OperationTimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableDrivers.OperationTimeColumn] = value;
                }
            }

            public bool IsDriverCardTypeNameNull()
            {
                return this.IsNull(this.tableDrivers.DriverCardTypeNameColumn);
            }

            public void SetDriverCardTypeNameNull()
            {
                this[this.tableDrivers.DriverCardTypeNameColumn] = System.Convert.DBNull;
            }

            public bool IsDiplomaNameNull()
            {
                return this.IsNull(this.tableDrivers.DiplomaNameColumn);
            }

            public void SetDiplomaNameNull()
            {
                this[this.tableDrivers.DiplomaNameColumn] = System.Convert.DBNull;
            }

            public bool IsBusinessLineNameNull()
            {
                return this.IsNull(this.tableDrivers.BusinessLineNameColumn);
            }

            public void SetBusinessLineNameNull()
            {
                this[this.tableDrivers.BusinessLineNameColumn] = System.Convert.DBNull;
            }

            public bool IsCostConditionNameNull()
            {
                return this.IsNull(this.tableDrivers.CostConditionNameColumn);
            }

            public void SetCostConditionNameNull()
            {
                this[this.tableDrivers.CostConditionNameColumn] = System.Convert.DBNull;
            }

            public bool IsCreditNameNull()
            {
                return this.IsNull(this.tableDrivers.CreditNameColumn);
            }

            public void SetCreditNameNull()
            {
                this[this.tableDrivers.CreditNameColumn] = System.Convert.DBNull;
            }

            public bool IsCountryNameNull()
            {
                return this.IsNull(this.tableDrivers.CountryNameColumn);
            }

            public void SetCountryNameNull()
            {
                this[this.tableDrivers.CountryNameColumn] = System.Convert.DBNull;
            }

            public bool IsProvinceNameNull()
            {
                return this.IsNull(this.tableDrivers.ProvinceNameColumn);
            }

            public void SetProvinceNameNull()
            {
                this[this.tableDrivers.ProvinceNameColumn] = System.Convert.DBNull;
            }

            public bool IsCityNameNull()
            {
                return this.IsNull(this.tableDrivers.CityNameColumn);
            }

            public void SetCityNameNull()
            {
                this[this.tableDrivers.CityNameColumn] = System.Convert.DBNull;
            }

            public bool IsDriverNameNull()
            {
                return this.IsNull(this.tableDrivers.DriverNameColumn);
            }

            public void SetDriverNameNull()
            {
                this[this.tableDrivers.DriverNameColumn] = System.Convert.DBNull;
            }

            public bool IsDriverSexNull()
            {
                return this.IsNull(this.tableDrivers.DriverSexColumn);
            }

            public void SetDriverSexNull()
            {
                this[this.tableDrivers.DriverSexColumn] = System.Convert.DBNull;
            }

            public bool IsDriverCardNull()
            {
                return this.IsNull(this.tableDrivers.DriverCardColumn);
            }

            public void SetDriverCardNull()
            {
                this[this.tableDrivers.DriverCardColumn] = System.Convert.DBNull;
            }

            public bool IsDriverIdentityNull()
            {
                return this.IsNull(this.tableDrivers.DriverIdentityColumn);
            }

            public void SetDriverIdentityNull()
            {
                this[this.tableDrivers.DriverIdentityColumn] = System.Convert.DBNull;
            }

            public bool IsDriverBirthdayNull()
            {
                return this.IsNull(this.tableDrivers.DriverBirthdayColumn);
            }

            public void SetDriverBirthdayNull()
            {
                this[this.tableDrivers.DriverBirthdayColumn] = System.Convert.DBNull;
            }

            public bool IsDriverZipCodeNull()
            {
                return this.IsNull(this.tableDrivers.DriverZipCodeColumn);
            }

            public void SetDriverZipCodeNull()
            {
                this[this.tableDrivers.DriverZipCodeColumn] = System.Convert.DBNull;
            }

            public bool IsDriverPhoneNull()
            {
                return this.IsNull(this.tableDrivers.DriverPhoneColumn);
            }

            public void SetDriverPhoneNull()
            {
                this[this.tableDrivers.DriverPhoneColumn] = System.Convert.DBNull;
            }

            public bool IsDriverHandsetNull()
            {
                return this.IsNull(this.tableDrivers.DriverHandsetColumn);
            }

            public void SetDriverHandsetNull()
            {
                this[this.tableDrivers.DriverHandsetColumn] = System.Convert.DBNull;
            }

            public bool IsDriverEmailNull()
            {
                return this.IsNull(this.tableDrivers.DriverEmailColumn);
            }

            public void SetDriverEmailNull()
            {
                this[this.tableDrivers.DriverEmailColumn] = System.Convert.DBNull;
            }

            public bool IsDriverAddressNull()
            {
                return this.IsNull(this.tableDrivers.DriverAddressColumn);
            }

            public void SetDriverAddressNull()
            {
                this[this.tableDrivers.DriverAddressColumn] = System.Convert.DBNull;
            }

            public bool IsDriverStartDateNull()
            {
                return this.IsNull(this.tableDrivers.DriverStartDateColumn);
            }

            public void SetDriverStartDateNull()
            {
                this[this.tableDrivers.DriverStartDateColumn] = System.Convert.DBNull;
            }

            public bool IsDriverTruckCardNull()
            {
                return this.IsNull(this.tableDrivers.DriverTruckCardColumn);
            }

            public void SetDriverTruckCardNull()
            {
                this[this.tableDrivers.DriverTruckCardColumn] = System.Convert.DBNull;
            }

            public bool IsDriverImageNull()
            {
                return this.IsNull(this.tableDrivers.DriverImageColumn);
            }

            public void SetDriverImageNull()
            {
                this[this.tableDrivers.DriverImageColumn] = System.Convert.DBNull;
            }

            public bool IsRemarkNull()
            {
                return this.IsNull(this.tableDrivers.RemarkColumn);
            }

            public void SetRemarkNull()
            {
                this[this.tableDrivers.RemarkColumn] = System.Convert.DBNull;
            }

            public bool IsOperatorNull()
            {
                return this.IsNull(this.tableDrivers.OperatorColumn);
            }

            public void SetOperatorNull()
            {
                this[this.tableDrivers.OperatorColumn] = System.Convert.DBNull;
            }

            public bool IsOperationTimeNull()
            {
                return this.IsNull(this.tableDrivers.OperationTimeColumn);
            }

            public void SetOperationTimeNull()
            {
                this[this.tableDrivers.OperationTimeColumn] = System.Convert.DBNull;
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        public class DriversRowChangeEvent : System.EventArgs
        {
            private DriversRow eventRow;
            private System.Data.DataRowAction eventAction;

            public DriversRowChangeEvent(DriversRow row, System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DriversRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}
