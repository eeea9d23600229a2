/*
 * Builds the main window's menu bar, a right-click background menu and a tray icon in
 * InitializeComponent, then leaves all further work to event handlers. Most menu handlers create
 * one record window, passing this form and the shared session object, and show it. The others
 * change the background picture, start external programs, open the help file or exit. A chosen
 * background goes through GetBackgroundImageUrl and GetNativePath into BackgroundImage and the
 * session's BackgroundImageUrl, and both exit paths write that URL back through
 * Employees.UpdateEmployeeBackGroundImage. The isExit flag links the exit paths: the menu exit
 * sets it before Application.Exit, so frmMain_Closing skips its prompt and its save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client {
	/// <summary>
	/// Main MDI window. It hosts every record screen as a child, saves the operator's background on
	/// exit, and applies role permissions to its menus when it loads.
	/// </summary>
	public class frmMain : frmSuperChild4 {
		/// <summary>
		/// Top-level system menu at index 8 of the menu bar, between the truck cost menu and the
		/// help menu.
		/// </summary>
		private MenuItem menuSystem;
		private MenuItem menuItemSystemPassword;
		/// <summary>
		/// Every field ending in Sept and a digit is a separator. Its Text is "-", which MenuItem
		/// draws as a divider line, and it gets no Click handler.
		/// </summary>
		private MenuItem menuItemSystemSept0;
		private MenuItem menuItemSystemBackup;
		private MenuItem menuItemSystemBackupLocal;
		private MenuItem menuItemSystemBackupOther;
		private MenuItem menuItemSystemRestore;
		private MenuItem menuItemSystemLoadLocal;
		private MenuItem menuItemSystemLoadOther;
		private MenuItem menuItemSystemSept1;
		/// <summary>
		/// Submenu of the two desktop tools. Its handlers start a program by executable name and
		/// show a warning on any failure.
		/// </summary>
		private MenuItem menuItemSystemTools;
		private MenuItem menuItemSystemToolsNotepad;
		private MenuItem menuItemSystemToolsCalu;
		/// <summary>
		/// Despite the Tools prefix, this submenu is not inside menuItemSystemTools. It is added
		/// straight to the system menu at index 6, next to it.
		/// </summary>
		private MenuItem menuItemSystemToolsOffice;
		private MenuItem menuItemSystemToolsOfficeWord;
		private MenuItem menuItemSystemToolsOfficeExcel;
		private MenuItem menuItemSystemToolsOfficeAccess;
		private MenuItem menuItemSystemToolsOfficeOutlook;
		private MenuItem menuItemSystemToolsOfficeFrontPage;
		private MenuItem menuItemSystemToolsOfficePowerPoint;
		/// <summary>
		/// Help menu, last on the bar at index 9. Its items open the help file, the updater, the
		/// vendor web site, the registration window and the about window.
		/// </summary>
		private MenuItem menuHelp;
		private MenuItem menuItemHelp;
		private MenuItem menuItemHelpSept0;
		private MenuItem menuItemHelpContactUs;
		private MenuItem menuItemHelpRegister;
		private MenuItem menuItemHelpSept1;
		private MenuItem menuItemHelpAbout;
		/// <summary>
		/// Designer container. The tray icon is created with it, so disposing it in Dispose also
		/// disposes that icon.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Menu bar assigned to Menu. Its ten top-level items carry Index values 0 to 9 in the same
		/// order they are passed to AddRange.
		/// </summary>
		private MainMenu mm;
		private MenuItem menuManager;
		private MenuItem menuBasic;
		private MenuItem menuItemBasicArea;
		private MenuItem menuItemBasicAreaCountry;
		private MenuItem menuItemBasicDiploma;
		/// <summary>
		/// Tray icon. InitializeComponent gives it an icon and tooltip and makes it visible, and
		/// frmMain_Load later points the field at a fresh, empty NotifyIcon.
		/// </summary>
		private NotifyIcon ni;
		/// <summary>
		/// Right-click menu of the form itself, set as ContextMenu. It holds nine picture groups
		/// with two sizes each, plus the item that lets the user choose any picture file.
		/// </summary>
		private ContextMenu cm;
		/// <summary>
		/// Every field named menuItem plus a number belongs to cm. Group items have no Click
		/// handler; only their leaves and menuItem18 do.
		/// </summary>
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private MenuItem menuItem5;
		private MenuItem menuItem4;
		private MenuItem menuItem7;
		private MenuItem menuItem6;
		private MenuItem menuItem14;
		/// <summary>
		/// The numbers do not follow display order. This group sits at index 6 of cm, yet its
		/// 1024×768 leaf is menuItem10 and its 800×600 leaf is menuItem9.
		/// </summary>
		private MenuItem menuItem8;
		private MenuItem menuItem9;
		private MenuItem menuItem10;
		private MenuItem menuItem11;
		private MenuItem menuItem12;
		private MenuItem menuItem13;
		/// <summary>
		/// Last entry of cm, at index 9. It opens a file dialog instead of using a fixed picture
		/// name.
		/// </summary>
		private MenuItem menuItem18;
		private MenuItem menuItemBasicTechnical;
		private MenuItem menuItemBasicTechnicalType;
		private MenuItem menuItemBasicTechnicalInput;
		private MenuItem menuItemBasicSept0;
		private MenuItem menuItemBasicExit;
		private MenuItem menuItemBasicAreaProvince;
		private MenuItem menuItemBasicAreaCity;
		private MenuItem menuItemBasicSubject;
		private MenuItem menuItemBasicSubjectType;
		private MenuItem menuItemBasicSubjectInput;
		/// <summary>
		/// Its Click is bound to menuItem1_Click, not to a handler named after this item, so look
		/// there when changing the company window.
		/// </summary>
		private MenuItem menuItemManagerCompany;
		private MenuItem menuItemManagerSept0;
		private MenuItem menuItemManagerDepartment;
		private MenuItem menuItemBasicSept1;
		private MenuItem menuItemManagerPosition;
		private MenuItem menuItemManagerPositionRole;
		private MenuItem menuItemManagerPositionRoleInput;
		private MenuItem menuItemManagerPositionRolePowerInput;
		private MenuItem menuItemBasicSchool;
		private MenuItem menuItemManagerEmployee;
		private MenuItem menuItemManagerEmployeeNew;
		private MenuItem menuItemManagerEmployeeInput;
		private MenuItem menuItemManagerEmployeeQuery;
		private MenuItem menuItemBasicNation;
		private MenuItem menuItemBasicAreaSept0;
		private MenuItem menuItemBasicAreaInput;
		private MenuItem menuItemTruckDriver;
		private MenuItem menuItemTruckDriverNew;
		private MenuItem menuItemTruckDriverInput;
		private MenuItem menuItemTruckDriverQuery;
		private MenuItem menuItemTruckDriverSept0;
		private MenuItem menuItemTruckDriverCardType;
		private MenuItem menuItemTruckDriverBusinessLine;
		private MenuItem menuItemTruckDriverCostCondition;
		private MenuItem menuItemTruckDriverCredit;
		private MenuItem menuItemBasicCost;
		private MenuItem menuItemBasicCostTypeInput;
		private MenuItem menuItemBasicCostInput;
		private MenuItem menuItemTruckTruck;
		private MenuItem menuItemTruckTruckTypeInput;
		private MenuItem menuItemTruckTruckMarkInput;
		/// <summary>
		/// These Truck-prefixed items, like the check-type and gas-station items, are placed in the
		/// basic data menu, not in the truck menu.
		/// </summary>
		private MenuItem menuItemTruckRepairInput;
		private MenuItem menuItemTruckGasStationInput;
		private MenuItem menuItemTruckCheckTypeInput;
		/// <summary>
		/// The OA prefix is part of the name only. The item sits at index 6 of the basic data menu
		/// and opens frmTruckUseTypeInput.
		/// </summary>
		private MenuItem menuItemOATruckUseType;
		private MenuItem menuItemTruckStatusInput;
		private MenuItem menuItemTruckTeamInput;
		private MenuItem menuItemSystemSept2;
		private MenuItem menuItemSystemSet;
		/// <summary>
		/// Each record area (employee, truck, driver, repair, use, gas, cost) has New, Input and
		/// Query items, each opening its own window class. The cost area adds a grouped query.
		/// </summary>
		private MenuItem menuItemTruckTruckNew;
		private MenuItem menuItemBasicColor;
		private MenuItem menuItemTruckTruckQuery;
		private MenuItem menuItemTruckTruckSept0;
		private MenuItem menuItemTruckTruckInput;
		private MenuItem menuItemTruckRepairItem;
		private MenuItem menuItemTruckRepairItemNew;
		private MenuItem menuItemTruckRepairItemQuery;
		private MenuItem menuItemTruckRepairItemInput;
		private MenuItem menuItemTruckGasItem;
		private MenuItem menuItemTruckGasItemNew;
		private MenuItem menuItemTruckGasItemQuery;
		private MenuItem menuItemTruckGasItemInput;
		private MenuItem menuItemTruckUse;
		private MenuItem menuItemTruckUseNew;
		private MenuItem menuItemTruckUseQuery;
		private MenuItem menuItemTruckUseInput;
		private MenuItem menuItemTruckCostItem;
		private MenuItem menuItemTruckCostItemNew;
		private MenuItem menuItemTruckCostItemQuery;
		private MenuItem menuItemTruckCostItemInput;
		private MenuItem menuItemTruckCostItemQueryGroup;
		private MenuItem menuItemTruckDriverAccidentDutyInput;
		private MenuItem menuItemTruckDriverAccident;
		private MenuItem menuItemInsuranceCompany;
		private MenuItem menuItemTruckTruckSept1;
		private MenuItem menuItemTruckDriverSept1;
		private MenuItem menuItemInsurance;
		private MenuItem menuItem1;
		private MenuItem menuItem19;
		private MenuItem menuItem20;
		private MenuItem menuItem21;
		private MenuItem menuItem22;
		private MenuItem menuItem23;
		private MenuItem menuItem24;
		private MenuItem menuItem25;
		private MenuItem menuItem26;
		private MenuItem menuItem27;
		private MenuItem menuItem28;
		private MenuItem menuItem29;
		private MenuItem menuItem30;
		private MenuItem menuItem31;
		/// <summary>
		/// Sits after the last separator of the system menu, before the parameter settings item.
		/// </summary>
		private MenuItem menuItemSystemInitial;
		/// <summary>
		/// Starts the external updater from the program folder and then exits this application.
		/// </summary>
		private MenuItem menuItemHelpTVOupdate;
		/// <summary>
		/// Used here only to save the operator's background URL in the two exit paths.
		/// </summary>
		private Bralatia.Truck.Business.Employees employee =new Bralatia.Truck.Business.Employees();  //员工类
		/// <summary>
		/// Set to true by both exit paths and never reset, so once an exit is confirmed, every
		/// later close of this form goes through without a prompt.
		/// </summary>
		private bool isExit = false;  //已确认退出，Application.Exit 再次关闭主窗体时不再询问
		/// <summary>
		/// assist holds the session (operator, company, permissions, background) and is shared with
		/// every child window opened from here.
		/// </summary>
		public frmMain(Bralatia.Truck.Business.Assist iAssist) {		
			// The designer setup must run first, since it creates every menu item and wires its
			// handler. The handlers and frmMain_Load read assist only when their events fire,
			// after the constructor has returned.
			InitializeComponent();   
			// Every handler and both exit paths read this session object. No code here checks it
			// for null; in frmMain_Load, a null session would make each try block throw, and the
			// error would appear in a message box.
			assist = iAssist;
		}
		/// <summary>
		/// Disposes the designer container, which holds the tray icon created in
		/// InitializeComponent, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// disposing is true only on an explicit Dispose call. On the finalizer path, managed
			// objects such as the container are left alone.
			if(disposing) {
				if(components != null) {
					// Disposes the designer-created tray icon with the container. The replacement
					// NotifyIcon made in frmMain_Load was never added to it.
					components.Dispose();
				}
			}
			// Runs on both paths, so the base form always releases its own resources.
			base.Dispose(disposing);
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Creates every menu item, sets its Index and Text, attaches its Click handler, then sets
		/// the form's properties and hooks Closing and Load last. Renaming a handler means changing
		/// its binding here too.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.mm = new System.Windows.Forms.MainMenu();
			this.menuBasic = new System.Windows.Forms.MenuItem();
			this.menuItemBasicArea = new System.Windows.Forms.MenuItem();
			this.menuItemBasicAreaCountry = new System.Windows.Forms.MenuItem();
			this.menuItemBasicAreaProvince = new System.Windows.Forms.MenuItem();
			this.menuItemBasicAreaCity = new System.Windows.Forms.MenuItem();
			this.menuItemBasicAreaSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemBasicAreaInput = new System.Windows.Forms.MenuItem();
			this.menuItemBasicCost = new System.Windows.Forms.MenuItem();
			this.menuItemBasicCostTypeInput = new System.Windows.Forms.MenuItem();
			this.menuItemBasicCostInput = new System.Windows.Forms.MenuItem();
			this.menuItemBasicColor = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCheckTypeInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckRepairInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckGasStationInput = new System.Windows.Forms.MenuItem();
			this.menuItemOATruckUseType = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSchool = new System.Windows.Forms.MenuItem();
			this.menuItemBasicDiploma = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSubject = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSubjectType = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSubjectInput = new System.Windows.Forms.MenuItem();
			this.menuItemBasicTechnical = new System.Windows.Forms.MenuItem();
			this.menuItemBasicTechnicalType = new System.Windows.Forms.MenuItem();
			this.menuItemBasicTechnicalInput = new System.Windows.Forms.MenuItem();
			this.menuItemBasicNation = new System.Windows.Forms.MenuItem();
			this.menuItemBasicSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemBasicExit = new System.Windows.Forms.MenuItem();
			this.menuManager = new System.Windows.Forms.MenuItem();
			this.menuItemManagerCompany = new System.Windows.Forms.MenuItem();
			this.menuItemManagerSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemManagerEmployee = new System.Windows.Forms.MenuItem();
			this.menuItemManagerEmployeeNew = new System.Windows.Forms.MenuItem();
			this.menuItemManagerEmployeeInput = new System.Windows.Forms.MenuItem();
			this.menuItemManagerEmployeeQuery = new System.Windows.Forms.MenuItem();
			this.menuItemManagerDepartment = new System.Windows.Forms.MenuItem();
			this.menuItemManagerPosition = new System.Windows.Forms.MenuItem();
			this.menuItemManagerPositionRole = new System.Windows.Forms.MenuItem();
			this.menuItemManagerPositionRoleInput = new System.Windows.Forms.MenuItem();
			this.menuItemManagerPositionRolePowerInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruck = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckTypeInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckMarkInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckStatusInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTeamInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckTruckSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemInsuranceCompany = new System.Windows.Forms.MenuItem();
			this.menuItemInsurance = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriver = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverCardType = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverBusinessLine = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverCostCondition = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverCredit = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverAccident = new System.Windows.Forms.MenuItem();
			this.menuItemTruckDriverAccidentDutyInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckRepairItem = new System.Windows.Forms.MenuItem();
			this.menuItemTruckRepairItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckRepairItemInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckRepairItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckUse = new System.Windows.Forms.MenuItem();
			this.menuItemTruckUseNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckUseInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckUseQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckGasItem = new System.Windows.Forms.MenuItem();
			this.menuItemTruckGasItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckGasItemInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckGasItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCostItem = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCostItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCostItemInput = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCostItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemTruckCostItemQueryGroup = new System.Windows.Forms.MenuItem();
			this.menuSystem = new System.Windows.Forms.MenuItem();
			this.menuItemSystemPassword = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackup = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackupLocal = new System.Windows.Forms.MenuItem();
			this.menuItemSystemBackupOther = new System.Windows.Forms.MenuItem();
			this.menuItemSystemRestore = new System.Windows.Forms.MenuItem();
			this.menuItemSystemLoadLocal = new System.Windows.Forms.MenuItem();
			this.menuItemSystemLoadOther = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemTools = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsNotepad = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsCalu = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOffice = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeWord = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeExcel = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeAccess = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeOutlook = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficeFrontPage = new System.Windows.Forms.MenuItem();
			this.menuItemSystemToolsOfficePowerPoint = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSept2 = new System.Windows.Forms.MenuItem();
			this.menuItemSystemInitial = new System.Windows.Forms.MenuItem();
			this.menuItemSystemSet = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpSept0 = new System.Windows.Forms.MenuItem();
			this.menuItemHelpTVOupdate = new System.Windows.Forms.MenuItem();
			this.menuItemHelpContactUs = new System.Windows.Forms.MenuItem();
			this.menuItemHelpRegister = new System.Windows.Forms.MenuItem();
			this.menuItemHelpSept1 = new System.Windows.Forms.MenuItem();
			this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
			this.ni = new System.Windows.Forms.NotifyIcon(this.components);
			this.cm = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem31 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// mm
			// 
			this.mm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.menuBasic,
																			   this.menuManager,
																			   this.menuItemTruckTruck,
																			   this.menuItemTruckDriver,
																			   this.menuItemTruckRepairItem,
																			   this.menuItemTruckUse,
																			   this.menuItemTruckGasItem,
																			   this.menuItemTruckCostItem,
																			   this.menuSystem,
																			   this.menuHelp});
			// 
			// menuBasic
			// 
			this.menuBasic.Index = 0;
			this.menuBasic.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemBasicArea,
																					  this.menuItemBasicCost,
																					  this.menuItemBasicColor,
																					  this.menuItemTruckCheckTypeInput,
																					  this.menuItemTruckRepairInput,
																					  this.menuItemTruckGasStationInput,
																					  this.menuItemOATruckUseType,
																					  this.menuItemBasicSept0,
																					  this.menuItemBasicSchool,
																					  this.menuItemBasicDiploma,
																					  this.menuItemBasicSubject,
																					  this.menuItemBasicTechnical,
																					  this.menuItemBasicNation,
																					  this.menuItemBasicSept1,
																					  this.menuItemBasicExit});
			this.menuBasic.Text = "基本资料设置";
			// 
			// menuItemBasicArea
			// 
			this.menuItemBasicArea.Index = 0;
			this.menuItemBasicArea.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemBasicAreaCountry,
																							  this.menuItemBasicAreaProvince,
																							  this.menuItemBasicAreaCity,
																							  this.menuItemBasicAreaSept0,
																							  this.menuItemBasicAreaInput});
			this.menuItemBasicArea.Text = "地区资料设置";
			// 
			// menuItemBasicAreaCountry
			// 
			this.menuItemBasicAreaCountry.Index = 0;
			this.menuItemBasicAreaCountry.Text = "国家资料设置";
			this.menuItemBasicAreaCountry.Click += new System.EventHandler(this.menuItemBasicAreaCountry_Click);
			// 
			// menuItemBasicAreaProvince
			// 
			this.menuItemBasicAreaProvince.Index = 1;
			this.menuItemBasicAreaProvince.Text = "省份资料设置";
			this.menuItemBasicAreaProvince.Click += new System.EventHandler(this.menuItemBasicAreaProvince_Click);
			// 
			// menuItemBasicAreaCity
			// 
			this.menuItemBasicAreaCity.Index = 2;
			this.menuItemBasicAreaCity.Text = "城市资料设置";
			this.menuItemBasicAreaCity.Click += new System.EventHandler(this.menuItemBasicAreaCity_Click);
			// 
			// menuItemBasicAreaSept0
			// 
			this.menuItemBasicAreaSept0.Index = 3;
			this.menuItemBasicAreaSept0.Text = "-";
			// 
			// menuItemBasicAreaInput
			// 
			this.menuItemBasicAreaInput.Index = 4;
			this.menuItemBasicAreaInput.Text = "地点资料设置";
			this.menuItemBasicAreaInput.Click += new System.EventHandler(this.menuItemBasicAreaInput_Click);
			// 
			// menuItemBasicCost
			// 
			this.menuItemBasicCost.Index = 1;
			this.menuItemBasicCost.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemBasicCostTypeInput,
																							  this.menuItemBasicCostInput});
			this.menuItemBasicCost.Text = "费用资料设置";
			// 
			// menuItemBasicCostTypeInput
			// 
			this.menuItemBasicCostTypeInput.Index = 0;
			this.menuItemBasicCostTypeInput.Text = "费用类别设置";
			this.menuItemBasicCostTypeInput.Click += new System.EventHandler(this.menuItemBasicCostTypeInput_Click);
			// 
			// menuItemBasicCostInput
			// 
			this.menuItemBasicCostInput.Index = 1;
			this.menuItemBasicCostInput.Text = "费用资料设置";
			this.menuItemBasicCostInput.Click += new System.EventHandler(this.menuItemBasicCostInput_Click);
			// 
			// menuItemBasicColor
			// 
			this.menuItemBasicColor.Index = 2;
			this.menuItemBasicColor.Text = "颜色资料设置";
			this.menuItemBasicColor.Click += new System.EventHandler(this.menuItemBasicColor_Click);
			// 
			// menuItemTruckCheckTypeInput
			// 
			this.menuItemTruckCheckTypeInput.Index = 3;
			this.menuItemTruckCheckTypeInput.Text = "年审项目设置";
			this.menuItemTruckCheckTypeInput.Click += new System.EventHandler(this.menuItemTruckCheckTypeInput_Click);
			// 
			// menuItemTruckRepairInput
			// 
			this.menuItemTruckRepairInput.Index = 4;
			this.menuItemTruckRepairInput.Text = "修理厂家设置";
			this.menuItemTruckRepairInput.Click += new System.EventHandler(this.menuItemTruckRepairInput_Click);
			// 
			// menuItemTruckGasStationInput
			// 
			this.menuItemTruckGasStationInput.Index = 5;
			this.menuItemTruckGasStationInput.Text = "加油站点设置";
			this.menuItemTruckGasStationInput.Click += new System.EventHandler(this.menuItemTruckGasStationInput_Click);
			// 
			// menuItemOATruckUseType
			// 
			this.menuItemOATruckUseType.Index = 6;
			this.menuItemOATruckUseType.Text = "用车事由设置";
			this.menuItemOATruckUseType.Click += new System.EventHandler(this.menuItemOATruckUseType_Click);
			// 
			// menuItemBasicSept0
			// 
			this.menuItemBasicSept0.Index = 7;
			this.menuItemBasicSept0.Text = "-";
			// 
			// menuItemBasicSchool
			// 
			this.menuItemBasicSchool.Index = 8;
			this.menuItemBasicSchool.Text = "学校资料设置";
			this.menuItemBasicSchool.Click += new System.EventHandler(this.menuItemBasicSchool_Click);
			// 
			// menuItemBasicDiploma
			// 
			this.menuItemBasicDiploma.Index = 9;
			this.menuItemBasicDiploma.Text = "学历资料设置";
			this.menuItemBasicDiploma.Click += new System.EventHandler(this.menuItemBasicDiploma_Click);
			// 
			// menuItemBasicSubject
			// 
			this.menuItemBasicSubject.Index = 10;
			this.menuItemBasicSubject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemBasicSubjectType,
																								 this.menuItemBasicSubjectInput});
			this.menuItemBasicSubject.Text = "专业资料设置";
			// 
			// menuItemBasicSubjectType
			// 
			this.menuItemBasicSubjectType.Index = 0;
			this.menuItemBasicSubjectType.Text = "专业类别设置";
			this.menuItemBasicSubjectType.Click += new System.EventHandler(this.menuItemBasicSubjectType_Click);
			// 
			// menuItemBasicSubjectInput
			// 
			this.menuItemBasicSubjectInput.Index = 1;
			this.menuItemBasicSubjectInput.Text = "专业资料设置";
			this.menuItemBasicSubjectInput.Click += new System.EventHandler(this.menuItemBasicSubjectInput_Click);
			// 
			// menuItemBasicTechnical
			// 
			this.menuItemBasicTechnical.Index = 11;
			this.menuItemBasicTechnical.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.menuItemBasicTechnicalType,
																									this.menuItemBasicTechnicalInput});
			this.menuItemBasicTechnical.Text = "职称资料设置";
			// 
			// menuItemBasicTechnicalType
			// 
			this.menuItemBasicTechnicalType.Index = 0;
			this.menuItemBasicTechnicalType.Text = "职称类别设置";
			this.menuItemBasicTechnicalType.Click += new System.EventHandler(this.menuItemBasicTechnicalType_Click);
			// 
			// menuItemBasicTechnicalInput
			// 
			this.menuItemBasicTechnicalInput.Index = 1;
			this.menuItemBasicTechnicalInput.Text = "职称资料设置";
			this.menuItemBasicTechnicalInput.Click += new System.EventHandler(this.menuItemBasicTechnicalInput_Click);
			// 
			// menuItemBasicNation
			// 
			this.menuItemBasicNation.Index = 12;
			this.menuItemBasicNation.Text = "民族资料设置";
			this.menuItemBasicNation.Click += new System.EventHandler(this.menuItemBasicNation_Click);
			// 
			// menuItemBasicSept1
			// 
			this.menuItemBasicSept1.Index = 13;
			this.menuItemBasicSept1.Text = "-";
			// 
			// menuItemBasicExit
			// 
			this.menuItemBasicExit.Index = 14;
			this.menuItemBasicExit.Text = "退出系统";
			this.menuItemBasicExit.Click += new System.EventHandler(this.menuItemBasicExit_Click);
			// 
			// menuManager
			// 
			this.menuManager.Index = 1;
			this.menuManager.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemManagerCompany,
																						this.menuItemManagerSept0,
																						this.menuItemManagerEmployee,
																						this.menuItemManagerDepartment,
																						this.menuItemManagerPosition,
																						this.menuItemManagerPositionRole});
			this.menuManager.Text = "行政资料设置";
			// 
			// menuItemManagerCompany
			// 
			this.menuItemManagerCompany.Index = 0;
			this.menuItemManagerCompany.Text = "公司资料设置";
			this.menuItemManagerCompany.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItemManagerSept0
			// 
			this.menuItemManagerSept0.Index = 1;
			this.menuItemManagerSept0.Text = "-";
			// 
			// menuItemManagerEmployee
			// 
			this.menuItemManagerEmployee.Index = 2;
			this.menuItemManagerEmployee.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemManagerEmployeeNew,
																									 this.menuItemManagerEmployeeInput,
																									 this.menuItemManagerEmployeeQuery});
			this.menuItemManagerEmployee.Text = "员工资料设置";
			// 
			// menuItemManagerEmployeeNew
			// 
			this.menuItemManagerEmployeeNew.Index = 0;
			this.menuItemManagerEmployeeNew.Text = "员工资料新增";
			this.menuItemManagerEmployeeNew.Click += new System.EventHandler(this.menuItemManagerEmployeeNew_Click);
			// 
			// menuItemManagerEmployeeInput
			// 
			this.menuItemManagerEmployeeInput.Index = 1;
			this.menuItemManagerEmployeeInput.Text = "员工资料录入";
			this.menuItemManagerEmployeeInput.Click += new System.EventHandler(this.menuItemManagerEmployeeInput_Click);
			// 
			// menuItemManagerEmployeeQuery
			// 
			this.menuItemManagerEmployeeQuery.Index = 2;
			this.menuItemManagerEmployeeQuery.Text = "员工资料查询";
			this.menuItemManagerEmployeeQuery.Click += new System.EventHandler(this.menuItemManagerEmployeeQuery_Click);
			// 
			// menuItemManagerDepartment
			// 
			this.menuItemManagerDepartment.Index = 3;
			this.menuItemManagerDepartment.Text = "部门资料设置";
			this.menuItemManagerDepartment.Click += new System.EventHandler(this.menuItemManagerDepartment_Click);
			// 
			// menuItemManagerPosition
			// 
			this.menuItemManagerPosition.Index = 4;
			this.menuItemManagerPosition.Text = "职务资料设置";
			this.menuItemManagerPosition.Click += new System.EventHandler(this.menuItemManagerPosition_Click);
			// 
			// menuItemManagerPositionRole
			// 
			this.menuItemManagerPositionRole.Index = 5;
			this.menuItemManagerPositionRole.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.menuItemManagerPositionRoleInput,
																										 this.menuItemManagerPositionRolePowerInput});
			this.menuItemManagerPositionRole.Text = "角色资料设置";
			// 
			// menuItemManagerPositionRoleInput
			// 
			this.menuItemManagerPositionRoleInput.Index = 0;
			this.menuItemManagerPositionRoleInput.Text = "角色资料录入";
			this.menuItemManagerPositionRoleInput.Click += new System.EventHandler(this.menuItemManagerPositionRoleInput_Click);
			// 
			// menuItemManagerPositionRolePowerInput
			// 
			this.menuItemManagerPositionRolePowerInput.Index = 1;
			this.menuItemManagerPositionRolePowerInput.Text = "角色权限设置";
			this.menuItemManagerPositionRolePowerInput.Click += new System.EventHandler(this.menuItemManagerPositionRolePowerInput_Click);
			// 
			// menuItemTruckTruck
			// 
			this.menuItemTruckTruck.Index = 2;
			this.menuItemTruckTruck.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemTruckTruckNew,
																								this.menuItemTruckTruckInput,
																								this.menuItemTruckTruckQuery,
																								this.menuItemTruckTruckSept0,
																								this.menuItemTruckTruckTypeInput,
																								this.menuItemTruckTruckMarkInput,
																								this.menuItemTruckStatusInput,
																								this.menuItemTruckTeamInput,
																								this.menuItemTruckTruckSept1,
																								this.menuItemInsuranceCompany,
																								this.menuItemInsurance});
			this.menuItemTruckTruck.Text = "车辆资料设置";
			// 
			// menuItemTruckTruckNew
			// 
			this.menuItemTruckTruckNew.Index = 0;
			this.menuItemTruckTruckNew.Text = "车辆资料新增";
			this.menuItemTruckTruckNew.Click += new System.EventHandler(this.menuItemTruckTruckNew_Click);
			// 
			// menuItemTruckTruckInput
			// 
			this.menuItemTruckTruckInput.Index = 1;
			this.menuItemTruckTruckInput.Text = "车辆资料录入";
			this.menuItemTruckTruckInput.Click += new System.EventHandler(this.menuItemTruckTruckInput_Click);
			// 
			// menuItemTruckTruckQuery
			// 
			this.menuItemTruckTruckQuery.Index = 2;
			this.menuItemTruckTruckQuery.Text = "车辆资料查询";
			this.menuItemTruckTruckQuery.Click += new System.EventHandler(this.menuItemTruckTruckQuery_Click);
			// 
			// menuItemTruckTruckSept0
			// 
			this.menuItemTruckTruckSept0.Index = 3;
			this.menuItemTruckTruckSept0.Text = "-";
			// 
			// menuItemTruckTruckTypeInput
			// 
			this.menuItemTruckTruckTypeInput.Index = 4;
			this.menuItemTruckTruckTypeInput.Text = "车辆类别设置";
			this.menuItemTruckTruckTypeInput.Click += new System.EventHandler(this.menuItemTruckTruckTypeInput_Click);
			// 
			// menuItemTruckTruckMarkInput
			// 
			this.menuItemTruckTruckMarkInput.Index = 5;
			this.menuItemTruckTruckMarkInput.Text = "车辆厂牌设置";
			this.menuItemTruckTruckMarkInput.Click += new System.EventHandler(this.menuItemTruckTruckMarkInput_Click);
			// 
			// menuItemTruckStatusInput
			// 
			this.menuItemTruckStatusInput.Index = 6;
			this.menuItemTruckStatusInput.Text = "车辆状态设置";
			this.menuItemTruckStatusInput.Click += new System.EventHandler(this.menuItemTruckStatusInput_Click);
			// 
			// menuItemTruckTeamInput
			// 
			this.menuItemTruckTeamInput.Index = 7;
			this.menuItemTruckTeamInput.Text = "车队资料设置";
			this.menuItemTruckTeamInput.Click += new System.EventHandler(this.menuItemTruckTeamInput_Click);
			// 
			// menuItemTruckTruckSept1
			// 
			this.menuItemTruckTruckSept1.Index = 8;
			this.menuItemTruckTruckSept1.Text = "-";
			// 
			// menuItemInsuranceCompany
			// 
			this.menuItemInsuranceCompany.Index = 9;
			this.menuItemInsuranceCompany.Text = "保险公司设置";
			this.menuItemInsuranceCompany.Click += new System.EventHandler(this.menuItemInsuranceCompany_Click);
			// 
			// menuItemInsurance
			// 
			this.menuItemInsurance.Index = 10;
			this.menuItemInsurance.Text = "保险险种设置";
			this.menuItemInsurance.Click += new System.EventHandler(this.menuItemInsurance_Click);
			// 
			// menuItemTruckDriver
			// 
			this.menuItemTruckDriver.Index = 3;
			this.menuItemTruckDriver.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemTruckDriverNew,
																								 this.menuItemTruckDriverInput,
																								 this.menuItemTruckDriverQuery,
																								 this.menuItemTruckDriverSept0,
																								 this.menuItemTruckDriverCardType,
																								 this.menuItemTruckDriverBusinessLine,
																								 this.menuItemTruckDriverCostCondition,
																								 this.menuItemTruckDriverCredit,
																								 this.menuItemTruckDriverSept1,
																								 this.menuItemTruckDriverAccident,
																								 this.menuItemTruckDriverAccidentDutyInput});
			this.menuItemTruckDriver.Text = "司机资料设置";
			// 
			// menuItemTruckDriverNew
			// 
			this.menuItemTruckDriverNew.Index = 0;
			this.menuItemTruckDriverNew.Text = "新增司机资料";
			this.menuItemTruckDriverNew.Click += new System.EventHandler(this.menuItemTruckDriverNew_Click);
			// 
			// menuItemTruckDriverInput
			// 
			this.menuItemTruckDriverInput.Index = 1;
			this.menuItemTruckDriverInput.Text = "司机资料录入";
			this.menuItemTruckDriverInput.Click += new System.EventHandler(this.menuItemTruckDriverInput_Click);
			// 
			// menuItemTruckDriverQuery
			// 
			this.menuItemTruckDriverQuery.Index = 2;
			this.menuItemTruckDriverQuery.Text = "司机资料查询";
			this.menuItemTruckDriverQuery.Click += new System.EventHandler(this.menuItemTruckDriverQuery_Click);
			// 
			// menuItemTruckDriverSept0
			// 
			this.menuItemTruckDriverSept0.Index = 3;
			this.menuItemTruckDriverSept0.Text = "-";
			// 
			// menuItemTruckDriverCardType
			// 
			this.menuItemTruckDriverCardType.Index = 4;
			this.menuItemTruckDriverCardType.Text = "驾照类型设置";
			this.menuItemTruckDriverCardType.Click += new System.EventHandler(this.menuItemTruckDriverCardType_Click);
			// 
			// menuItemTruckDriverBusinessLine
			// 
			this.menuItemTruckDriverBusinessLine.Index = 5;
			this.menuItemTruckDriverBusinessLine.Text = "经营线路设置";
			this.menuItemTruckDriverBusinessLine.Click += new System.EventHandler(this.menuItemTruckDriverBusinessLine_Click);
			// 
			// menuItemTruckDriverCostCondition
			// 
			this.menuItemTruckDriverCostCondition.Index = 6;
			this.menuItemTruckDriverCostCondition.Text = "收费情况设置";
			this.menuItemTruckDriverCostCondition.Click += new System.EventHandler(this.menuItemTruckDriverCostCondition_Click);
			// 
			// menuItemTruckDriverCredit
			// 
			this.menuItemTruckDriverCredit.Index = 7;
			this.menuItemTruckDriverCredit.Text = "信誉情况设置";
			this.menuItemTruckDriverCredit.Click += new System.EventHandler(this.menuItemTruckDriverCredit_Click);
			// 
			// menuItemTruckDriverSept1
			// 
			this.menuItemTruckDriverSept1.Index = 8;
			this.menuItemTruckDriverSept1.Text = "-";
			// 
			// menuItemTruckDriverAccident
			// 
			this.menuItemTruckDriverAccident.Index = 9;
			this.menuItemTruckDriverAccident.Text = "事故资料设置";
			this.menuItemTruckDriverAccident.Click += new System.EventHandler(this.menuItemTruckDriverAccident_Click);
			// 
			// menuItemTruckDriverAccidentDutyInput
			// 
			this.menuItemTruckDriverAccidentDutyInput.Index = 10;
			this.menuItemTruckDriverAccidentDutyInput.Text = "事故主要责任设置";
			this.menuItemTruckDriverAccidentDutyInput.Click += new System.EventHandler(this.menuItemTruckDriverAccidentDutyInput_Click);
			// 
			// menuItemTruckRepairItem
			// 
			this.menuItemTruckRepairItem.Index = 4;
			this.menuItemTruckRepairItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemTruckRepairItemNew,
																									 this.menuItemTruckRepairItemInput,
																									 this.menuItemTruckRepairItemQuery});
			this.menuItemTruckRepairItem.Text = "车辆维修处理";
			// 
			// menuItemTruckRepairItemNew
			// 
			this.menuItemTruckRepairItemNew.Index = 0;
			this.menuItemTruckRepairItemNew.Text = "车辆维修单新增";
			this.menuItemTruckRepairItemNew.Click += new System.EventHandler(this.menuItemTruckRepairItemNew_Click);
			// 
			// menuItemTruckRepairItemInput
			// 
			this.menuItemTruckRepairItemInput.Index = 1;
			this.menuItemTruckRepairItemInput.Text = "车辆维修单录入";
			this.menuItemTruckRepairItemInput.Click += new System.EventHandler(this.menuItemTruckRepairItemInput_Click);
			// 
			// menuItemTruckRepairItemQuery
			// 
			this.menuItemTruckRepairItemQuery.Index = 2;
			this.menuItemTruckRepairItemQuery.Text = "车辆维修单查询";
			this.menuItemTruckRepairItemQuery.Click += new System.EventHandler(this.menuItemTruckRepairItemQuery_Click);
			// 
			// menuItemTruckUse
			// 
			this.menuItemTruckUse.Index = 5;
			this.menuItemTruckUse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemTruckUseNew,
																							  this.menuItemTruckUseInput,
																							  this.menuItemTruckUseQuery});
			this.menuItemTruckUse.Text = "车辆出车处理";
			// 
			// menuItemTruckUseNew
			// 
			this.menuItemTruckUseNew.Index = 0;
			this.menuItemTruckUseNew.Text = "车辆出车单新增";
			this.menuItemTruckUseNew.Click += new System.EventHandler(this.menuItemTruckUseNew_Click);
			// 
			// menuItemTruckUseInput
			// 
			this.menuItemTruckUseInput.Index = 1;
			this.menuItemTruckUseInput.Text = "车辆出车单录入";
			this.menuItemTruckUseInput.Click += new System.EventHandler(this.menuItemTruckUseInput_Click);
			// 
			// menuItemTruckUseQuery
			// 
			this.menuItemTruckUseQuery.Index = 2;
			this.menuItemTruckUseQuery.Text = "车辆出车单查询";
			this.menuItemTruckUseQuery.Click += new System.EventHandler(this.menuItemTruckUseQuery_Click);
			// 
			// menuItemTruckGasItem
			// 
			this.menuItemTruckGasItem.Index = 6;
			this.menuItemTruckGasItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemTruckGasItemNew,
																								  this.menuItemTruckGasItemInput,
																								  this.menuItemTruckGasItemQuery});
			this.menuItemTruckGasItem.Text = "车辆加油处理";
			// 
			// menuItemTruckGasItemNew
			// 
			this.menuItemTruckGasItemNew.Index = 0;
			this.menuItemTruckGasItemNew.Text = "车辆加油单新增";
			this.menuItemTruckGasItemNew.Click += new System.EventHandler(this.menuItemTruckGasItemNew_Click);
			// 
			// menuItemTruckGasItemInput
			// 
			this.menuItemTruckGasItemInput.Index = 1;
			this.menuItemTruckGasItemInput.Text = "车辆加油单录入";
			this.menuItemTruckGasItemInput.Click += new System.EventHandler(this.menuItemTruckGasItemInput_Click);
			// 
			// menuItemTruckGasItemQuery
			// 
			this.menuItemTruckGasItemQuery.Index = 2;
			this.menuItemTruckGasItemQuery.Text = "车辆加油单查询";
			this.menuItemTruckGasItemQuery.Click += new System.EventHandler(this.menuItemTruckGasItemQuery_Click);
			// 
			// menuItemTruckCostItem
			// 
			this.menuItemTruckCostItem.Index = 7;
			this.menuItemTruckCostItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemTruckCostItemNew,
																								   this.menuItemTruckCostItemInput,
																								   this.menuItemTruckCostItemQuery,
																								   this.menuItemTruckCostItemQueryGroup});
			this.menuItemTruckCostItem.Text = "车辆费用处理";
			// 
			// menuItemTruckCostItemNew
			// 
			this.menuItemTruckCostItemNew.Index = 0;
			this.menuItemTruckCostItemNew.Text = "车辆费用单新增";
			this.menuItemTruckCostItemNew.Click += new System.EventHandler(this.menuItemTruckCostItemNew_Click);
			// 
			// menuItemTruckCostItemInput
			// 
			this.menuItemTruckCostItemInput.Index = 1;
			this.menuItemTruckCostItemInput.Text = "车辆费用单录入";
			this.menuItemTruckCostItemInput.Click += new System.EventHandler(this.menuItemTruckCostItemInput_Click);
			// 
			// menuItemTruckCostItemQuery
			// 
			this.menuItemTruckCostItemQuery.Index = 2;
			this.menuItemTruckCostItemQuery.Text = "车辆费用单查询";
			this.menuItemTruckCostItemQuery.Click += new System.EventHandler(this.menuItemTruckCostItemQuery_Click);
			// 
			// menuItemTruckCostItemQueryGroup
			// 
			this.menuItemTruckCostItemQueryGroup.Index = 3;
			this.menuItemTruckCostItemQueryGroup.Text = "车辆费用单分组查询";
			this.menuItemTruckCostItemQueryGroup.Click += new System.EventHandler(this.menuItemTruckCostItemQueryGroup_Click);
			// 
			// menuSystem
			// 
			this.menuSystem.Index = 8;
			this.menuSystem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemSystemPassword,
																						this.menuItemSystemSept0,
																						this.menuItemSystemBackup,
																						this.menuItemSystemRestore,
																						this.menuItemSystemSept1,
																						this.menuItemSystemTools,
																						this.menuItemSystemToolsOffice,
																						this.menuItemSystemSept2,
																						this.menuItemSystemInitial,
																						this.menuItemSystemSet});
			this.menuSystem.Text = "系统资料设置";
			// 
			// menuItemSystemPassword
			// 
			this.menuItemSystemPassword.Index = 0;
			this.menuItemSystemPassword.Text = "更改密码";
			this.menuItemSystemPassword.Click += new System.EventHandler(this.menuItemSystemPassword_Click);
			// 
			// menuItemSystemSept0
			// 
			this.menuItemSystemSept0.Index = 1;
			this.menuItemSystemSept0.Text = "-";
			// 
			// menuItemSystemBackup
			// 
			this.menuItemSystemBackup.Index = 2;
			this.menuItemSystemBackup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemSystemBackupLocal,
																								  this.menuItemSystemBackupOther});
			this.menuItemSystemBackup.Text = "数据备份";
			// 
			// menuItemSystemBackupLocal
			// 
			this.menuItemSystemBackupLocal.Index = 0;
			this.menuItemSystemBackupLocal.Text = "本地备份";
			this.menuItemSystemBackupLocal.Click += new System.EventHandler(this.menuItemSystemBackupLocal_Click);
			// 
			// menuItemSystemBackupOther
			// 
			this.menuItemSystemBackupOther.Index = 1;
			this.menuItemSystemBackupOther.Text = "异地备份";
			this.menuItemSystemBackupOther.Click += new System.EventHandler(this.menuItemSystemBackupOther_Click);
			// 
			// menuItemSystemRestore
			// 
			this.menuItemSystemRestore.Index = 3;
			this.menuItemSystemRestore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemSystemLoadLocal,
																								   this.menuItemSystemLoadOther});
			this.menuItemSystemRestore.Text = "数据恢复";
			// 
			// menuItemSystemLoadLocal
			// 
			this.menuItemSystemLoadLocal.Index = 0;
			this.menuItemSystemLoadLocal.Text = "本地恢复";
			this.menuItemSystemLoadLocal.Click += new System.EventHandler(this.menuItemSystemLoadLocal_Click);
			// 
			// menuItemSystemLoadOther
			// 
			this.menuItemSystemLoadOther.Index = 1;
			this.menuItemSystemLoadOther.Text = "异地恢复";
			this.menuItemSystemLoadOther.Click += new System.EventHandler(this.menuItemSystemLoadOther_Click);
			// 
			// menuItemSystemSept1
			// 
			this.menuItemSystemSept1.Index = 4;
			this.menuItemSystemSept1.Text = "-";
			// 
			// menuItemSystemTools
			// 
			this.menuItemSystemTools.Index = 5;
			this.menuItemSystemTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemSystemToolsNotepad,
																								 this.menuItemSystemToolsCalu});
			this.menuItemSystemTools.Text = "系统工具";
			// 
			// menuItemSystemToolsNotepad
			// 
			this.menuItemSystemToolsNotepad.Index = 0;
			this.menuItemSystemToolsNotepad.Text = "记事本";
			this.menuItemSystemToolsNotepad.Click += new System.EventHandler(this.menuItemSystemToolsNotepad_Click);
			// 
			// menuItemSystemToolsCalu
			// 
			this.menuItemSystemToolsCalu.Index = 1;
			this.menuItemSystemToolsCalu.Text = "计算器";
			this.menuItemSystemToolsCalu.Click += new System.EventHandler(this.menuItemSystemToolsCalu_Click);
			// 
			// menuItemSystemToolsOffice
			// 
			this.menuItemSystemToolsOffice.Index = 6;
			this.menuItemSystemToolsOffice.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItemSystemToolsOfficeWord,
																									  this.menuItemSystemToolsOfficeExcel,
																									  this.menuItemSystemToolsOfficeAccess,
																									  this.menuItemSystemToolsOfficeOutlook,
																									  this.menuItemSystemToolsOfficeFrontPage,
																									  this.menuItemSystemToolsOfficePowerPoint});
			this.menuItemSystemToolsOffice.Text = "办公软件";
			// 
			// menuItemSystemToolsOfficeWord
			// 
			this.menuItemSystemToolsOfficeWord.Index = 0;
			this.menuItemSystemToolsOfficeWord.Text = "Word";
			this.menuItemSystemToolsOfficeWord.Click += new System.EventHandler(this.menuItemSystemToolsOfficeWord_Click);
			// 
			// menuItemSystemToolsOfficeExcel
			// 
			this.menuItemSystemToolsOfficeExcel.Index = 1;
			this.menuItemSystemToolsOfficeExcel.Text = "Excel";
			this.menuItemSystemToolsOfficeExcel.Click += new System.EventHandler(this.menuItemSystemToolsOfficeExcel_Click);
			// 
			// menuItemSystemToolsOfficeAccess
			// 
			this.menuItemSystemToolsOfficeAccess.Index = 2;
			this.menuItemSystemToolsOfficeAccess.Text = "Access";
			this.menuItemSystemToolsOfficeAccess.Click += new System.EventHandler(this.menuItemSystemToolsOfficeAccess_Click);
			// 
			// menuItemSystemToolsOfficeOutlook
			// 
			this.menuItemSystemToolsOfficeOutlook.Index = 3;
			this.menuItemSystemToolsOfficeOutlook.Text = "Outlook";
			this.menuItemSystemToolsOfficeOutlook.Click += new System.EventHandler(this.menuItemSystemToolsOfficeOutlook_Click);
			// 
			// menuItemSystemToolsOfficeFrontPage
			// 
			this.menuItemSystemToolsOfficeFrontPage.Index = 4;
			this.menuItemSystemToolsOfficeFrontPage.Text = "Publisher";
			this.menuItemSystemToolsOfficeFrontPage.Click += new System.EventHandler(this.menuItemSystemToolsOfficeFrontPage_Click);
			// 
			// menuItemSystemToolsOfficePowerPoint
			// 
			this.menuItemSystemToolsOfficePowerPoint.Index = 5;
			this.menuItemSystemToolsOfficePowerPoint.Text = "PowerPoint";
			this.menuItemSystemToolsOfficePowerPoint.Click += new System.EventHandler(this.menuItemSystemToolsOfficePowerPoint_Click);
			// 
			// menuItemSystemSept2
			// 
			this.menuItemSystemSept2.Index = 7;
			this.menuItemSystemSept2.Text = "-";
			// 
			// menuItemSystemInitial
			// 
			this.menuItemSystemInitial.Index = 8;
			this.menuItemSystemInitial.Text = "系统初始化";
			this.menuItemSystemInitial.Click += new System.EventHandler(this.menuItemSystemInitial_Click);
			// 
			// menuItemSystemSet
			// 
			this.menuItemSystemSet.Index = 9;
			this.menuItemSystemSet.Text = "系统参数设置";
			this.menuItemSystemSet.Click += new System.EventHandler(this.menuItemSystemSet_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 9;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemHelp,
																					  this.menuItemHelpSept0,
																					  this.menuItemHelpTVOupdate,
																					  this.menuItemHelpContactUs,
																					  this.menuItemHelpRegister,
																					  this.menuItemHelpSept1,
																					  this.menuItemHelpAbout});
			this.menuHelp.Text = "帮助";
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 0;
			this.menuItemHelp.Text = "帮助";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// menuItemHelpSept0
			// 
			this.menuItemHelpSept0.Index = 1;
			this.menuItemHelpSept0.Text = "-";
			// 
			// menuItemHelpTVOupdate
			// 
			this.menuItemHelpTVOupdate.Index = 2;
			this.menuItemHelpTVOupdate.Text = "在线升级";
			this.menuItemHelpTVOupdate.Click += new System.EventHandler(this.menuItemHelpTVOupdate_Click);
			// 
			// menuItemHelpContactUs
			// 
			this.menuItemHelpContactUs.Index = 3;
			this.menuItemHelpContactUs.Text = "联系我们";
			this.menuItemHelpContactUs.Click += new System.EventHandler(this.menuItemHelpContactUs_Click);
			// 
			// menuItemHelpRegister
			// 
			this.menuItemHelpRegister.Index = 4;
			this.menuItemHelpRegister.Text = "软件注册";
			this.menuItemHelpRegister.Click += new System.EventHandler(this.menuItemHelpRegister_Click);
			// 
			// menuItemHelpSept1
			// 
			this.menuItemHelpSept1.Index = 5;
			this.menuItemHelpSept1.Text = "-";
			// 
			// menuItemHelpAbout
			// 
			this.menuItemHelpAbout.Index = 6;
			this.menuItemHelpAbout.Text = "关于";
			this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
			// 
			// ni
			// 
			this.ni.Icon = ((System.Drawing.Icon)(resources.GetObject("ni.Icon")));
			this.ni.Text = "示例车辆管理系统 2005 Build 06.24";
			this.ni.Visible = true;
			// 
			// cm
			// 
			this.cm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.menuItem2,
																			   this.menuItem5,
																			   this.menuItem7,
																			   this.menuItem14,
																			   this.menuItem4,
																			   this.menuItem6,
																			   this.menuItem8,
																			   this.menuItem11,
																			   this.menuItem3,
																			   this.menuItem18});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem19,
																					   this.menuItem1});
			this.menuItem2.Text = "清风";
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 0;
			this.menuItem19.Text = "清风(1024_768)";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "清风(800_600)";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem22,
																					   this.menuItem23});
			this.menuItem5.Text = "清风.M6";
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 0;
			this.menuItem22.Text = "清风.M6(1024_768)";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 1;
			this.menuItem23.Text = "清风.M6(800_600)";
			this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem26,
																					   this.menuItem27});
			this.menuItem7.Text = "清风.桥";
			// 
			// menuItem26
			// 
			this.menuItem26.Index = 0;
			this.menuItem26.Text = "清风.桥(1024_768)";
			this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// menuItem27
			// 
			this.menuItem27.Index = 1;
			this.menuItem27.Text = "清风.桥(800_600)";
			this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 3;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItem30,
																						this.menuItem31});
			this.menuItem14.Text = "清风.树";
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 0;
			this.menuItem30.Text = "清风.树(1024_768)";
			this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
			// 
			// menuItem31
			// 
			this.menuItem31.Index = 1;
			this.menuItem31.Text = "清风.树(800_600)";
			this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 4;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem24,
																					   this.menuItem25});
			this.menuItem4.Text = "清风.PDC";
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 0;
			this.menuItem24.Text = "清风.PDC(1024_768)";
			this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Index = 1;
			this.menuItem25.Text = "清风.PDC(800_600)";
			this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem28,
																					   this.menuItem29});
			this.menuItem6.Text = "清风.山谷";
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 0;
			this.menuItem28.Text = "清风.山谷(1024_768)";
			this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 1;
			this.menuItem29.Text = "清风.山谷(800_600)";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 6;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem10,
																					   this.menuItem9});
			this.menuItem8.Text = "清风.太空";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Text = "清风.太空(1024_768)";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 1;
			this.menuItem9.Text = "清风.太空(800_600)";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 7;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem13,
																					   this.menuItem12});
			this.menuItem11.Text = "清风.质感";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 0;
			this.menuItem13.Text = "清风.质感(1024_768)";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 1;
			this.menuItem12.Text = "清风.质感(800_600)";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 8;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem20,
																					   this.menuItem21});
			this.menuItem3.Text = "清风.Longhorn";
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 0;
			this.menuItem20.Text = "清风.Longhorn(1024_768)";
			this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 1;
			this.menuItem21.Text = "清风.Longhorn(800_600)";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 9;
			this.menuItem18.Text = "更多背景图片";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(696, 203);
			this.ContextMenu = this.cm;
			this.ControlBox = true;
			// 可调整大小的边框，Mono 才能按 WindowState 把主窗体最大化（固定边框的窗体不能最大化）
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.IsMdiContainer = true;
			this.MaximizeBox = true;
			this.Menu = this.mm;
			this.MinimizeBox = true;
			this.Name = "frmMain";
			this.Text = "示例车辆管理系统";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);

		}
		#endregion
		/// <summary>
		/// Runs when the window closes by any route, including the control box. OK saves the
		/// background and exits the application; Cancel keeps the window open.
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// isExit is already true when the menu exit item called Application.Exit, or when this
			// handler accepted a close earlier. Returning without setting e.Cancel lets the close
			// go on with no second prompt and no second save.
			if (isExit)
				return;
			//询问是否退出系统
			if (MessageBox.Show("你是否真的要退出本系统？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK) {
				// The background URL is saved before exit. A save failure, whether reported or
				// thrown, is only shown to the user and never stops the exit: the close goes on,
				// and closing the main window ends the application.
				try {
					//保存当前系统操作员的当前桌面背景
					string strError = employee.UpdateEmployeeBackGroundImage(assist.EmployeeId,assist.CompanyId,assist.BackgroundImageUrl);
					// The business layer reports failure through the returned text, not an
					// exception, so a result containing the failure word is the only signal that
					// the save failed. strError must not be null here, or IndexOf throws and the
					// catch below reports it as a general error.
					if (strError.IndexOf("失败") != -1)
						//提示当前系统操作员的当前桌面背景保存失败
						MessageBox.Show(strError,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				} 
				catch (Exception err) {
					//显示错误信息
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally {
					//主窗体关闭，应用程序随之结束（在关闭事件中再调用 Application.Exit，Mono 的消息循环就不会结束）
					isExit = true;
				}
			}
			else
			{
				// Cancelling the close keeps the form and the whole application running.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Picks the starting background, applies the operator's menu permissions, then opens the
		/// tip and info windows. The two try blocks are separate, so an error in the first does not
		/// stop the second.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e) {		
			//设置当前子窗体的界面与背景
			try {
				//如果文件中背景地址不为空
				if (assist.BackgroundImageUrl != "") {
					//如果背景文件存在
					if (File.Exists(assist.BackgroundImageUrl) == true) 
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(assist.BackgroundImageUrl));
					else if(File.Exists(@"..\..\" + assist.BackgroundImageUrl) == true)
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(@"..\..\" + assist.BackgroundImageUrl));	
					else if(File.Exists(@"Images\清风.jpg") == true)
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(@"Images\清风.jpg"));
					else if(File.Exists(@"..\..\Images\清风.jpg") == true)
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(@"..\..\Images\清风.jpg"));	
				}
				else 
				{
					// With no saved background, only the default picture is tried. If it is
					// missing, the form keeps the plain BackColor set in InitializeComponent.
					if(File.Exists(@"Images\清风.jpg") == true)
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(@"Images\清风.jpg"));
					else if(File.Exists(@"..\..\Images\清风.jpg") == true)
						//加载背景文件
						this.BackgroundImage = Image.FromFile(GetNativePath(@"..\..\Images\清风.jpg"));	
				}
				//设置当前子窗体的界面权限
				ClientAssist.SetPowers(this,assist.Powers);
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			//如果当前公司设有进销存预警弹出信息提示框
			try {
				// The info window is created even when it is not shown, because it is stored in
				// assist.Object0 for other code to reach.
				if (assist.CompanyIsTip == true) {
					//打开公司信息提示窗体
					frmTipShow TipShow = new frmTipShow(this,assist);
					//显示该公司信息提示窗体
					TipShow.Show();
				}
				//打开公司信息信息显示窗体
				frmShow show = new frmShow(this,assist);
				//保存该公司信息信息显示窗体
				assist.Object0 = show;
				//如果当前公司设有公司信息显示
				if (assist.CompanyShow == true)
					//显示该公司信息显示窗体
					show.Show();
				
				// Replaces the tray icon built in InitializeComponent (the visible one with the
				// icon and tooltip) with a bare NotifyIcon that has no icon and is never shown.
				// The designer instance is still owned by components and is disposed with the
				// form.
				ni = new NotifyIcon();
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Same confirm, save and exit sequence as frmMain_Closing. Application.Exit closes the
		/// forms, and that raises frmMain_Closing, which then closes without asking again.
		/// </summary>
		private void menuItemBasicExit_Click(object sender, System.EventArgs e) {
			//询问是否退出系统
			if(MessageBox.Show("你是否真的要退出本系统？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK) {
				// Any failure here is reported and the exit still goes ahead through finally.
				try {
					//保存当前系统操作员的当前桌面背景
					string strError = employee.UpdateEmployeeBackGroundImage(assist.EmployeeId,assist.CompanyId,assist.BackgroundImageUrl);
					// A failure is detected by the failure word in the returned message, just as
					// in frmMain_Closing.
					if(strError.IndexOf("失败") != -1)
						//提示当前系统操作员的当前桌面背景保存失败
						MessageBox.Show(strError,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch(Exception err) {
					//显示错误信息
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally {
					//关闭当前应用程序
					isExit = true;
					// isExit has to be set before this call. Otherwise the close raised by
					// Application.Exit would prompt the user again and save the background a
					// second time.
					Application.Exit();
				}
			}
		}
		//得到替换值得桌面
		/// <summary>
		/// 图片由本机的图形库读取，它不经过 MONO_IOMAP，所以路径中的反斜杠先换成本机的目录分隔符。
		/// </summary>
		private static string GetNativePath(string iPath) {
			// Example: @"..\..\Images\a.jpg" becomes "../../Images/a.jpg" where the separator is
			// '/', and is returned unchanged where it is '\'. Only the Image.FromFile calls go
			// through here; the File.Exists checks, Process.Start calls and the URL stored in
			// assist keep the backslash form.
			return iPath.Replace('\\', Path.DirectorySeparatorChar);
		}
		/// <summary>
		/// The returned path is relative, and it is what goes into assist.BackgroundImageUrl and
		/// gets saved on exit. On the next start, frmMain_Load tries that path and then the same
		/// path prefixed with ..\..\, so a stored "..\..\Images\a.jpg" is looked up there and then
		/// at "..\..\..\..\Images\a.jpg", before the default picture.
		/// </summary>
		private string GetBackgroundImageUrl(string iImageUrl) {
			// Lookup order is the Images folder under the current directory first, then two levels
			// up (the layout when run from a build output folder), then the default picture in the
			// same two places. An empty string means nothing was found, and every caller treats ""
			// as "leave the background unchanged".
			if (File.Exists(@"Images\" + iImageUrl) == true) 
				return @"Images\" + iImageUrl;
			else if (File.Exists(@"..\..\Images\" + iImageUrl) == true)
				return @"..\..\Images\" + iImageUrl;
			else if (File.Exists(@"Images\清风.jpg") == true) 	
				return @"Images\清风.jpg";
			else if (File.Exists(@"..\..\Images\清风.jpg") == true)	
				return @"..\..\Images\清风.jpg";
			else	return "";
		}
		/// <summary>
		/// The background handlers from here on share one pattern. They resolve the named picture,
		/// and only on success do they set both the displayed image and assist.BackgroundImageUrl,
		/// so that the URL saved on exit always matches what is on screen. If the named file is
		/// missing, GetBackgroundImageUrl may return the default picture instead.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e) {
			// The displayed image changes only when Image.FromFile returns. A failed load
			// therefore leaves the old picture on screen as well as the old URL in assist.
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.太空(800_600).jpg");
				// "" means neither the named file nor the default picture was found, and in that
				// case nothing changes.
				if (TempBackGround != "") {
					// Image.FromFile keeps the file locked while the image is in use. If the file
					// is unreadable or not an image, it throws, and the catch below reports it.
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					// Set only after a successful load, so a failed load leaves the previous saved
					// URL in place.
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as menuItem9_Click. This is the 1024×768 leaf of the same group, at index 0,
		/// while menuItem9 is at index 1.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.太空(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 800×600 leaf of the group at index 7 of cm. Its 1024×768 sibling is menuItem13, handled
		/// next.
		/// </summary>
		private void menuItem12_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.质感(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Index 0 of the group at index 7. If only the default picture exists, choosing this item
		/// stores the default picture's path, not this file's.
		/// </summary>
		private void menuItem13_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.质感(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// OpenFileDialog can change the process working directory while the user browses. Every
		/// relative path in this form (Images\..., Files\Help.chm) is resolved against it, so the
		/// directory is captured here and restored in finally, on success, cancel or error alike.
		/// </summary>
		private void menuItem18_Click(object sender, System.EventArgs e) {
			//先获取当前所在路径
			string TempPath = System.IO.Directory.GetCurrentDirectory();
			// The current directory was read before this try, so finally can restore it even when
			// creating or showing the dialog throws.
			try {
				OpenFileDialog openDialog = new OpenFileDialog();
				openDialog.Title = "选择背景图片";
				openDialog.ShowReadOnly = true;
				// The filter lists bitmap, JPEG and GIF extensions. A chosen file that is not a
				// readable image makes Image.FromFile throw; the catch shows the message, and both
				// the picture and the saved URL stay as they were.
				openDialog.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
				//打开“打开文件”对话框
				if(openDialog.ShowDialog() == DialogResult.OK) {
					//获取保存文件路径和文件名称
					string strFullFileName = openDialog.FileName;
					//加载背景文件
					this.BackgroundImage = Image.FromFile(GetNativePath(strFullFileName));
					// The full path chosen by the user is stored as is, not copied into Images. It
					// is written back on exit, so the next start will only find it if the file is
					// still at that location; otherwise frmMain_Load falls back to the default
					// picture.
					assist.BackgroundImageUrl = strFullFileName;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				//还原当前所在路径
				System.IO.Directory.SetCurrentDirectory(TempPath);
			}
		}

		/// <summary>
		/// Has the same body as menuItem1_Click.
		/// </summary>
		private void menuItemInformationSetCompany_Click(object sender, System.EventArgs e) {
			//打开公司资料设置窗体
			frmCompanyInput CompanyInput = new frmCompanyInput(this,assist);
			//显示该公司资料设置窗体
			CompanyInput.Show();
		}

		/// <summary>
		/// Bound to the company menu item in InitializeComponent.
		/// menuItemInformationSetCompany_Click opens the same window.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e) {
			//打开公司资料设置窗体
			frmCompanyInput CompanyInput = new frmCompanyInput(this,assist);
			//显示该公司资料设置窗体
			CompanyInput.Show();
		}

		/// <summary>
		/// Each menu handler below opens a separate non-modal window, passing this form and the
		/// shared assist. Clicking the same item again opens another instance.
		/// </summary>
		private void menuItemBasicAreaCountry_Click(object sender, System.EventArgs e) {
			//打开国家资料设置窗体
			frmCountryInput CountryInput = new frmCountryInput(this,assist);
			//显示该国家资料设置窗体
			CountryInput.Show();
		}

		/// <summary>
		/// Bound to the diploma item of the basic data menu. Like every window opener here, it has
		/// no try block, so an exception from the window's constructor or Show leaves the click
		/// handler uncaught.
		/// </summary>
		private void menuItemBasicDiploma_Click(object sender, System.EventArgs e) {
			//打开学历资料设置窗体
			frmDiplomaInput DiplomaInput = new frmDiplomaInput(this,assist);
			//显示该学历资料设置窗体
			DiplomaInput.Show();
		}

		/// <summary>
		/// Title types and titles are two separate windows under one submenu; this opens the types
		/// window at index 0.
		/// </summary>
		private void menuItemBasicTechnicalType_Click(object sender, System.EventArgs e) {
			//打开职称类别设置窗体
			frmTechnicalTypeInput TechnicalTypeInput = new frmTechnicalTypeInput(this,assist);
			//显示该职称类别设置窗体
			TechnicalTypeInput.Show();
		}

		private void menuItemBasicTechnicalInput_Click(object sender, System.EventArgs e) {
			//打开职称资料设置窗体
			frmTechnicalInput TechnicalInput = new frmTechnicalInput(this,assist);
			//显示该职称资料设置窗体
			TechnicalInput.Show();
		}

		/// <summary>
		/// Province sits between country and city in the area submenu. Each of the three opens its
		/// own window class with the same two arguments.
		/// </summary>
		private void menuItemBasicAreaProvince_Click(object sender, System.EventArgs e) {
			//打开省份资料设置窗体
			frmProvinceInput ProvinceInput = new frmProvinceInput(this,assist);
			//显示该省份资料设置窗体
			ProvinceInput.Show();
		}

		private void menuItemBasicAreaCity_Click(object sender, System.EventArgs e) {
			//打开城市资料设置窗体
			frmCityInput CityInput = new frmCityInput(this,assist);
			//显示该城市资料设置窗体
			CityInput.Show();
		}

		private void menuItemBasicSubjectType_Click(object sender, System.EventArgs e) {
			//打开专业类别设置窗体
			frmSubjectTypeInput SubjectTypeInput = new frmSubjectTypeInput(this,assist);
			//显示该专业类别设置窗体
			SubjectTypeInput.Show();
		}

		/// <summary>
		/// Department, position and role windows are reached from the administration menu, not the
		/// basic data menu, though they open in the same way.
		/// </summary>
		private void menuItemManagerDepartment_Click(object sender, System.EventArgs e) {
			//打开部门信息设置窗体
			frmDepartmentInput DepartmentInput = new frmDepartmentInput(this,assist);
			//显示该部门资料设置窗体
			DepartmentInput.Show();
		}

		private void menuItemBasicSubjectInput_Click(object sender, System.EventArgs e) {
			//打开专业资料设置窗体
			frmSubjectInput SubjectInput = new frmSubjectInput(this,assist);
			//显示该专业资料设置窗体
			SubjectInput.Show();
		}

		private void menuItemManagerPosition_Click(object sender, System.EventArgs e) {
			//打开职务资料设置窗体
			frmPositionInput PositionInput = new frmPositionInput(this,assist);
			//显示该职务资料设置窗体
			PositionInput.Show();
		}

		/// <summary>
		/// In this form, ClientAssist.SetPowers runs only from frmMain_Load. No code here reapplies
		/// permissions saved in the role windows to these menus while this form is open.
		/// </summary>
		private void menuItemManagerPositionRoleInput_Click(object sender, System.EventArgs e) {
			//打开角色资料设置窗体
			frmRoleInput RoleInput = new frmRoleInput(this,assist);
			//显示该角色资料设置窗体
			RoleInput.Show();
		}

		/// <summary>
		/// School is the first item after the separator at index 7 of the basic data menu.
		/// </summary>
		private void menuItemBasicSchool_Click(object sender, System.EventArgs e) {
			//打开学校资料设置窗体
			frmSchoolInput SchoolInput = new frmSchoolInput(this,assist);
			//显示该学校资料设置窗体
			SchoolInput.Show();
		}
		//关于
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e) {
			//打开关于窗体
			frmAbout About = new frmAbout(this,assist);
			//显示关于窗体
			About.Show();
		}
		//软件注册
		private void menuItemHelpRegister_Click(object sender, System.EventArgs e) {
			//打开软件注册窗体
			frmSoftwareRegister Register = new frmSoftwareRegister(this,assist);
			//显示软件注册窗体
			Register.Show();
		}

		/// <summary>
		/// Opens the vendor site through the shell's default URL handler; a failure is reported as a
		/// missing browser, as the tool launchers report a missing program.
		/// </summary>
		private void menuItemHelpContactUs_Click(object sender, System.EventArgs e) {
			// Process.Start returns as soon as the shell has been asked to open the page; nothing
			// here waits for the browser.
			try {
				System.Diagnostics.Process.Start("http://www.vendor.example");
			}
			catch {
				MessageBox.Show("找不到浏览器程序，不能打开网站！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The help file is looked up relative to the current directory, so this depends on the
		/// directory restored by menuItem18_Click.
		/// </summary>
		private void menuItemHelp_Click(object sender, System.EventArgs e) {
			//打开帮助文档
			try {
				// Stays "" if the file is missing in both places, and in that case the method
				// returns before anything is started.
				string TempFilefullname = "";	//帮助文档名（包括路径）
				//在打开帮助文档前先判断该帮助文档是否存在
				if (System.IO.File.Exists(@"Files\Help.chm") == true) {
					// A .chm file is not a program, so Process.Start depends on the shell's file
					// association to pick a viewer. If none is registered, it throws and the catch
					// below shows the exception text.
					TempFilefullname = @"Files\Help.chm";
					//打开该路径下的帮助文档
					System.Diagnostics.Process.Start(TempFilefullname);
				}
				else if (System.IO.File.Exists(@"..\..\Files\Help.chm") == true) {
					// The second place checked is two levels up, the same layout used by
					// GetBackgroundImageUrl and frmMain_Load.
					TempFilefullname = @"..\..\Files\Help.chm";
					//打开该路径下的帮助文档
					System.Diagnostics.Process.Start(TempFilefullname);				
				}
				else {
					//提示帮助文档找不到，不能打开该文档
					MessageBox.Show("帮助文件找不到！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					// No code follows the if chain, so this return only makes the not-found path
					// end visibly right after its message.
					return;
				}
			}
			catch(Exception err) {
				//错误提示信息
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Starts the tool through the system search path. Any start failure, of whatever kind, is
		/// reported as the program being missing.
		/// </summary>
		private void menuItemSystemToolsNotepad_Click(object sender, System.EventArgs e) {
			// The Process object Start returns is discarded. This window is not blocked while the
			// tool runs, and the started process is not tracked.
			try {
				//打开记事本
				System.Diagnostics.Process.Start("NotePad.exe");
			} 
			catch {
				//提示找不到记事本程序
				MessageBox.Show("找不到记事本程序，记事本不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void menuItemSystemToolsCalu_Click(object sender, System.EventArgs e) {
			// Same launch pattern as the notepad item. Case in the executable name makes no
			// difference on a Windows file system.
			try {
				//打开计算器
				System.Diagnostics.Process.Start("Calc.exe");
			} 
			catch {
				//提示找不到计算器程序
				MessageBox.Show("找不到计算器程序，计算器不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The Office launchers follow the same pattern. Each one relies on the executable being
		/// reachable through the path or App Paths, and any failure is shown as "not found".
		/// </summary>
		private void menuItemSystemToolsOfficeWord_Click(object sender, System.EventArgs e) {
			// The desktop application launchers below differ only in executable name and warning
			// text.
			try {
				//打开Word
				System.Diagnostics.Process.Start("WinWord.exe");
			} 
			catch {
				//提示找不到Word程序
				MessageBox.Show("找不到 Word 程序，Word 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void menuItemSystemToolsOfficeExcel_Click(object sender, System.EventArgs e) {
			try {
				//打开Excel
				System.Diagnostics.Process.Start("Excel.exe");
			} 
			catch {
				//提示找不到Excel程序
				MessageBox.Show("找不到 Excel 程序，Excel 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}		
		}

		private void menuItemSystemToolsOfficeAccess_Click(object sender, System.EventArgs e) {
			// Like the other launchers, a missing program only produces a warning; the main window
			// and its open child windows are untouched.
			try {
				//打开Access
				System.Diagnostics.Process.Start("MsAccess.exe");
			} 
			catch {
				//提示找不到Access程序
				MessageBox.Show("找不到 Access 程序，Access 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}	
		}

		private void menuItemSystemToolsOfficeOutlook_Click(object sender, System.EventArgs e) {
			try {
				//打开Outlook
				System.Diagnostics.Process.Start("Outlook.exe");
			} 
			catch {
				//提示找不到Outlook程序
				MessageBox.Show("找不到 Outlook 程序，Outlook 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}	
		}

		/// <summary>
		/// This item is named for FrontPage but its text and the process it starts are Publisher.
		/// </summary>
		private void menuItemSystemToolsOfficeFrontPage_Click(object sender, System.EventArgs e) {
			// The executable started here matches the item text, so the menu shows what actually
			// runs.
			try {
				//打开Publisher
				System.Diagnostics.Process.Start("MSPUB.exe");
			} 
			catch {
				//提示找不到Publisher程序
				MessageBox.Show("找不到 Publisher 程序，Publisher 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void menuItemSystemToolsOfficePowerPoint_Click(object sender, System.EventArgs e) {
			try {
				//打开PowerPnt
				System.Diagnostics.Process.Start("PowerPnt.exe");
			} 
			catch {
				//提示找不到PowerPnt程序
				MessageBox.Show("找不到 PowerPoint 程序，PowerPoint 不能使用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Local backup and local restore use frmBackupLocal and frmLoadLocal. The remote variants
		/// use frmBackupPath and frmLoadPath, each under its own submenu.
		/// </summary>
		private void menuItemSystemBackupLocal_Click(object sender, System.EventArgs e) {
			//打开本地备份窗体
			frmBackupLocal BackupLocal = new frmBackupLocal(this, assist);
			//显示该本地备份窗体
			BackupLocal.Show();
		}

		private void menuItemSystemLoadLocal_Click(object sender, System.EventArgs e) {
			//打开本地恢复窗体
			frmLoadLocal LoadLocal = new frmLoadLocal(this, assist);
			//显示该本地恢复窗体
			LoadLocal.Show();
		}

		/// <summary>
		/// Index 1 of the backup submenu. It opens a different window class from the local backup
		/// item, not the same window with another setting.
		/// </summary>
		private void menuItemSystemBackupOther_Click(object sender, System.EventArgs e) {
			//打开异地备份窗体
			frmBackupPath BackupPath = new frmBackupPath(this,assist);
			//显示该异地备份窗体
			BackupPath.Show();
		}

		private void menuItemSystemLoadOther_Click(object sender, System.EventArgs e) {
			//打开异地恢复窗体
			frmLoadPath LoadPath = new frmLoadPath(this,assist);
			//显示该异地恢复窗体
			LoadPath.Show();
		}

		/// <summary>
		/// First item of the system menu. The window gets the same session object, which holds the
		/// operator's identity.
		/// </summary>
		private void menuItemSystemPassword_Click(object sender, System.EventArgs e) {
			//打开修改操作员密码设置窗体
			frmEmployeePassword EmployeePassword = new frmEmployeePassword(this,assist);
			//显示修改操作员密码设置窗体
			EmployeePassword.Show();
		}

		/// <summary>
		/// Second item of the role submenu, after the role records item at index 0.
		/// </summary>
		private void menuItemManagerPositionRolePowerInput_Click(object sender, System.EventArgs e) {
			//打开角色权限设置窗体
			frmRolePowerInput RolePowerInput = new frmRolePowerInput(this,assist);
			//显示该角色权限设置窗体
			RolePowerInput.Show();
		}

		private void menuItemManagerEmployeeNew_Click(object sender, System.EventArgs e) {
			//打开快速新增界面
			frmEmployeeNew EmployeeNew = new frmEmployeeNew(this,assist);
			//显示快速新增界面
			EmployeeNew.Show();
		}

		private void menuItemBasicNation_Click(object sender, System.EventArgs e) {
			//打开民族资料设置窗体
			frmNationInput NationInput = new frmNationInput(this,assist);
			//显示该民族资料设置窗体
			NationInput.Show();
		}

		/// <summary>
		/// Query, input and new are three separate window classes for employee records, each opened
		/// by its own item in the employee submenu.
		/// </summary>
		private void menuItemManagerEmployeeQuery_Click(object sender, System.EventArgs e) {
			//打开员工资料查询界面
			frmEmployeeQuery EmployeeQuery = new frmEmployeeQuery(this,assist);
			//显示员工资料查询界面
			EmployeeQuery.Show();
		}

		private void menuItemManagerEmployeeInput_Click(object sender, System.EventArgs e) {
			//打开员工资料设置窗体
			frmEmployeeInput EmployeeInput = new frmEmployeeInput(this,assist);
			//显示该员工资料设置窗体
			EmployeeInput.Show();
		}

		private void menuItemBasicAreaInput_Click(object sender, System.EventArgs e) {
			//打开地点资料设置窗体
			frmAreaInput AreaInput = new frmAreaInput(this,assist);
			//显示该地点资料设置窗体
			AreaInput.Show();		
		}

		private void menuItemTruckDriverCardType_Click(object sender, System.EventArgs e) {
			//打开驾照类型设置窗体
			frmDriverCardTypeInput DriverCardTypeInput = new frmDriverCardTypeInput(this,assist);
			//显示该驾照类型设置窗体
			DriverCardTypeInput.Show();		
		}

		private void menuItemTruckDriverBusinessLine_Click(object sender, System.EventArgs e) {
			//打开经营线路类别设置窗体
			frmBusinessLineInput BusinessLineInput = new frmBusinessLineInput(this,assist);
			//显示经营线路类别设置窗体
			BusinessLineInput.Show();			
		}

		private void menuItemTruckDriverCostCondition_Click(object sender, System.EventArgs e) {
			//打开收费情况类别设置窗体
			frmCostConditionInput CostConditionInput = new frmCostConditionInput(this,assist);
			//显示收费情况类别设置窗体
			CostConditionInput.Show();			
		}

		private void menuItemTruckDriverCredit_Click(object sender, System.EventArgs e) {
			//打开信誉情况设置窗体
			frmCreditInput CreditInput = new frmCreditInput(this,assist);
			//显示信誉情况设置窗体
			CreditInput.Show();
		}

		private void menuItemBasicCostTypeInput_Click(object sender, System.EventArgs e) {
			//打开费用类别设置窗体
			frmCostTypeInput CostTypeInput = new frmCostTypeInput(this,assist);
			//显示该费用类别设置窗体
			CostTypeInput.Show();		
		}

		private void menuItemBasicCostInput_Click(object sender, System.EventArgs e) {
			//打开费用资料设置窗体
			frmCostInput CostInput = new frmCostInput(this,assist);
			//显示该费用资料设置窗体
			CostInput.Show();		
		}

		/// <summary>
		/// The driver submenu's new, input and query items follow the same three-window pattern as
		/// employees and trucks.
		/// </summary>
		private void menuItemTruckDriverNew_Click(object sender, System.EventArgs e) {
			//打开司机资料设置窗体
			frmDriverNew DriverNew = new frmDriverNew(this,assist);
			//显示该司机资料设置窗体
			DriverNew.Show();		
		}

		private void menuItemTruckDriverQuery_Click(object sender, System.EventArgs e) {
			//打开司机资料查询窗体
			frmDriverQuery DriverQuery = new frmDriverQuery(this,assist);
			//显示该司机资料查询窗体
			DriverQuery.Show();			
		}

		private void menuItemTruckDriverInput_Click(object sender, System.EventArgs e) {
			//打开司机资料录入窗体
			frmDriverInput DriverInput = new frmDriverInput(this,assist);
			//显示该司机资料录入窗体
			DriverInput.Show();			
		}

		private void menuItemTruckTruckTypeInput_Click(object sender, System.EventArgs e) {
			//打开车辆类别设置窗体
			frmTruckTypeInput TruckTypeInput = new frmTruckTypeInput(this,assist);
			//显示该车辆类别设置窗体
			TruckTypeInput.Show();			
		}

		private void menuItemTruckTruckMarkInput_Click(object sender, System.EventArgs e) {
			//打开车辆厂牌设置窗体
			frmTruckMarkInput TruckMarkInput = new frmTruckMarkInput(this,assist);
			//显示该车辆厂牌设置窗体
			TruckMarkInput.Show();		
		}

		private void menuItemTruckRepairInput_Click(object sender, System.EventArgs e) {
			//打开修理厂家设置窗体
			frmTruckRepairInput TruckRepairInput = new frmTruckRepairInput(this,assist);
			//显示该修理厂家设置窗体
			TruckRepairInput.Show();			
		}

		private void menuItemTruckGasStationInput_Click(object sender, System.EventArgs e) {
			//打开加油站点设置窗体
			frmGasStationInput GasStationInput = new frmGasStationInput(this,assist);
			//显示该加油站点设置窗体
			GasStationInput.Show();				
		}

		private void menuItemTruckCheckTypeInput_Click(object sender, System.EventArgs e) {
			//打开年审项目设置窗体
			frmTruckCheckTypeInput TruckCheckTypeInput = new frmTruckCheckTypeInput(this,assist);
			//显示该年审项目设置窗体
			TruckCheckTypeInput.Show();						
		}

		private void menuItemOATruckUseType_Click(object sender, System.EventArgs e) {
			//打开用车事由设置窗体
			frmTruckUseTypeInput TruckUseTypeInput = new frmTruckUseTypeInput(this,assist);
			//显示该用车事由设置窗体
			TruckUseTypeInput.Show();				
		}

		private void menuItemTruckStatusInput_Click(object sender, System.EventArgs e) {
			//打开车辆状态设置窗体
			frmTruckStatusInput TruckStatusInput = new frmTruckStatusInput(this,assist);
			//显示该车辆状态设置窗体
			TruckStatusInput.Show();		
		}

		private void menuItemTruckTeamInput_Click(object sender, System.EventArgs e) {
			//打开车队资料设置窗体
			frmTruckTeamInput TruckTeamInput = new frmTruckTeamInput(this,assist);
			//显示该车队资料设置窗体
			TruckTeamInput.Show();				
		}

		/// <summary>
		/// Last item of the system menu, at index 9.
		/// </summary>
		private void menuItemSystemSet_Click(object sender, System.EventArgs e) {
			//打开系统参数设置窗体
			frmSystemSet SystemSet = new frmSystemSet(this,assist);
			//显示该系统参数设置窗体
			SystemSet.Show();
		}

		/// <summary>
		/// First item of the truck menu, followed by input and query before the first separator.
		/// </summary>
		private void menuItemTruckTruckNew_Click(object sender, System.EventArgs e) {
			//打开车辆资料设置窗体
			frmTruckNew TruckNew = new frmTruckNew(this,assist);
			//显示该车辆资料设置窗体
			TruckNew.Show();	
		}

		private void menuItemBasicColor_Click(object sender, System.EventArgs e) {
			//打开颜色资料设置窗体
			frmColorInput ColorInput = new frmColorInput(this,assist);
			//显示该颜色资料设置窗体
			ColorInput.Show();				
		}

		private void menuItemTruckTruckQuery_Click(object sender, System.EventArgs e) {
			//打开车辆资料查询窗体
			frmTruckQuery TruckQuery = new frmTruckQuery(this,assist);
			//显示该车辆资料查询窗体
			TruckQuery.Show();				
		}

		private void menuItemTruckTruckInput_Click(object sender, System.EventArgs e) {
			//打开车辆资料录入窗体
			frmTruckInput TruckInput = new frmTruckInput(this,assist);
			//显示该车辆资料录入窗体
			TruckInput.Show();				
		}

		/// <summary>
		/// The repair, use, gas and cost menus each hold a new, an input and a query window for
		/// their records, in that order.
		/// </summary>
		private void menuItemTruckRepairItemNew_Click(object sender, System.EventArgs e) {
			//打开车辆维修新增窗体
			frmTruckRepairItemNew TruckRepairItemNew = new frmTruckRepairItemNew(this,assist);
			//显示该车辆维修新增窗体
			TruckRepairItemNew.Show();			
		}

		private void menuItemTruckRepairItemQuery_Click(object sender, System.EventArgs e) {
			//打开车辆维修预览窗体
			frmTruckRepairItemQuery TruckRepairItemQuery = new frmTruckRepairItemQuery(this,assist);
			//显示该车辆维修预览窗体
			TruckRepairItemQuery.Show();				
		}

		private void menuItemTruckRepairItemInput_Click(object sender, System.EventArgs e) {
			//打开车辆维修录入窗体
			frmTruckRepairItemInput TruckRepairItemInput = new frmTruckRepairItemInput(this,assist);
			//显示该车辆维修录入窗体
			TruckRepairItemInput.Show();				
		}

		private void menuItemTruckGasItemNew_Click(object sender, System.EventArgs e) {
			//打开车辆加油新增窗体
			frmGasItemNew GasItemNew = new frmGasItemNew(this,assist);
			//显示该车辆加油新增窗体
			GasItemNew.Show();				
		}

		private void menuItemTruckGasItemQuery_Click(object sender, System.EventArgs e) {
			//打开车辆加油预览窗体
			frmGasItemQuery GasItemQuery = new frmGasItemQuery(this,assist);
			//显示该车辆加油预览窗体
			GasItemQuery.Show();					
		}

		private void menuItemTruckGasItemInput_Click(object sender, System.EventArgs e) {
			//打开车辆加油录入窗体
			frmGasItemInput GasItemInput = new frmGasItemInput(this,assist);
			//显示该车辆加油录入窗体
			GasItemInput.Show();					
		}

		private void menuItemTruckUseNew_Click(object sender, System.EventArgs e) {
			//打开车辆出车新增窗体
			frmTruckUseNew TruckUseNew = new frmTruckUseNew(this,assist);
			//显示该车辆出车新增窗体
			TruckUseNew.Show();					
		}

		private void menuItemTruckUseQuery_Click(object sender, System.EventArgs e) {
			//打开车辆出车预览窗体
			frmTruckUseQuery TruckUseQuery = new frmTruckUseQuery(this,assist);
			//显示该车辆出车预览窗体
			TruckUseQuery.Show();					
		}

		private void menuItemTruckUseInput_Click(object sender, System.EventArgs e) {
			//打开车辆出车录入窗体
			frmTruckUseInput TruckUseInput = new frmTruckUseInput(this,assist);
			//显示该车辆出车录入窗体
			TruckUseInput.Show();					
		}

		private void menuItemTruckCostItemNew_Click(object sender, System.EventArgs e) {
			//打开车辆费用新增窗体
			frmTruckCostItemNew TruckCostItemNew = new frmTruckCostItemNew(this,assist);
			//显示该车辆费用新增窗体
			TruckCostItemNew.Show();						
		}

		private void menuItemTruckCostItemQuery_Click(object sender, System.EventArgs e) {
			//打开车辆费用预览窗体
			frmTruckCostItemQuery TruckCostItemQuery = new frmTruckCostItemQuery(this,assist);
			//显示该车辆费用预览窗体
			TruckCostItemQuery.Show();						
		}

		private void menuItemTruckCostItemInput_Click(object sender, System.EventArgs e) {
			//打开车辆费用录入窗体
			frmTruckCostItemInput TruckCostItemInput = new frmTruckCostItemInput(this,assist);
			//显示该车辆费用录入窗体
			TruckCostItemInput.Show();						
		}

		/// <summary>
		/// The window class is named QueryByGroup while the menu field ends in QueryGroup. It is
		/// the fourth item of the cost menu.
		/// </summary>
		private void menuItemTruckCostItemQueryGroup_Click(object sender, System.EventArgs e) {
			//打开车辆费用分组预览窗体
			frmTruckCostItemQueryByGroup TruckCostItemQueryByGroup = new frmTruckCostItemQueryByGroup(this,assist);
			//显示该车辆费用分组预览窗体
			TruckCostItemQueryByGroup.Show();						
		}

		/// <summary>
		/// Last item of the driver menu, after the accident records item.
		/// </summary>
		private void menuItemTruckDriverAccidentDutyInput_Click(object sender, System.EventArgs e) {
			//打开事故主要责任设置窗体
			frmDriverAccidentDutyInput DriverAccidentDutyInput = new frmDriverAccidentDutyInput(this,assist);
			//显示该事故主要责任设置窗体
			DriverAccidentDutyInput.Show();											
		}

		/// <summary>
		/// The accident item opens frmDriverAccidentInput, although its menu field has no Input
		/// suffix.
		/// </summary>
		private void menuItemTruckDriverAccident_Click(object sender, System.EventArgs e) {
			//打开司机事故情况设置窗体
			frmDriverAccidentInput DriverAccidentInput = new frmDriverAccidentInput(this,assist);
			//显示该司机事故情况设置窗体
			DriverAccidentInput.Show();												
		}

		/// <summary>
		/// Insurance companies and insurance kinds sit at the end of the truck menu, after its
		/// second separator, not in the driver menu.
		/// </summary>
		private void menuItemInsuranceCompany_Click(object sender, System.EventArgs e) {
			//打开保险公司设置窗体
			frmInsuranceCompanyInput InsuranceCompanyInput = new frmInsuranceCompanyInput(this,assist);
			//显示该保险公司设置窗体
			InsuranceCompanyInput.Show();														
		}

		private void menuItemInsurance_Click(object sender, System.EventArgs e) {
			//打开车辆险种设置窗体
			frmInsuranceInput InsuranceInput = new frmInsuranceInput(this,assist);
			//显示该车辆险种设置窗体
			InsuranceInput.Show();																
		}

		/// <summary>
		/// Handles the second item under the first background menu. The name does not follow the
		/// menuItemNN_Click pattern because menuItem1_Click was already taken by the company window
		/// handler.
		/// </summary>
		private void menuItem1_Click_1(object sender, System.EventArgs e) {
			// The file name is the 800×600 variant of the first group. This handler and
			// menuItem19_Click differ only in that name.
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Index 0 of the first group in cm. It follows the same resolve, load and store steps as
		/// every other fixed-picture handler.
		/// </summary>
		private void menuItem19_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// 1024×768 leaf of the group at index 8 of cm.
		/// </summary>
		private void menuItem20_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.Longhorn(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}				
		}

		/// <summary>
		/// 800×600 leaf of the group at index 8. As with every fixed picture, the stored URL is the
		/// relative path GetBackgroundImageUrl found, not the bare file name.
		/// </summary>
		private void menuItem21_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.Longhorn(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// 1024×768 leaf of the group at index 1.
		/// </summary>
		private void menuItem22_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.M6(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// 800×600 leaf of the group at index 1.
		/// </summary>
		private void menuItem23_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.M6(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Example of the fallback: if neither Images\ nor ..\..\Images\ has this file but
		/// Images\清风.jpg exists, the default picture is shown and stored. The choice and the saved
		/// background then differ.
		/// </summary>
		private void menuItem25_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.PDC(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// menuItem24 is the 1024×768 leaf at index 0 and menuItem25 the 800×600 leaf at index 1,
		/// although their handlers appear in the reverse order.
		/// </summary>
		private void menuItem24_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.PDC(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}					
		}

		/// <summary>
		/// 1024×768 leaf of the group at index 2.
		/// </summary>
		private void menuItem26_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.桥(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}					
		}

		/// <summary>
		/// 800×600 leaf of the group at index 2.
		/// </summary>
		private void menuItem27_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.桥(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}					
		}

		/// <summary>
		/// 1024×768 leaf of the group at index 5.
		/// </summary>
		private void menuItem28_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.山谷(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}							
		}

		/// <summary>
		/// 800×600 leaf of the group at index 5.
		/// </summary>
		private void menuItem29_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.山谷(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}									
		}

		/// <summary>
		/// 1024×768 leaf of the group at index 3, whose group field is menuItem14.
		/// </summary>
		private void menuItem30_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.树(1024_768).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}				
		}

		/// <summary>
		/// 800×600 leaf of the group at index 3. Like the others, a failed load leaves both the
		/// picture and the saved URL unchanged.
		/// </summary>
		private void menuItem31_Click(object sender, System.EventArgs e) {
			try {
				//得到替换值得桌面
				string TempBackGround = GetBackgroundImageUrl("清风.树(800_600).jpg");
				if (TempBackGround != "") {
					this.BackgroundImage = Image.FromFile(GetNativePath(TempBackGround));
					assist.BackgroundImageUrl = TempBackGround;
				}
			}
			catch(Exception err) {
				//显示错误信息
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}							
		}

		/// <summary>
		/// It opens the window directly, with no confirmation in this form, unlike the exit and
		/// update items, which both ask first.
		/// </summary>
		private void menuItemSystemInitial_Click(object sender, System.EventArgs e) {
			//打开系统初始化窗体
			frmSystemInitial SystemInitial = new frmSystemInitial(this,assist);
			//显示该系统初始化窗体
			SystemInitial.Show();				
		}

		/// <summary>
		/// The updater is started from the program folder (StartupPath), not the current directory.
		/// This application then exits, which also raises frmMain_Closing and its confirm and save
		/// step.
		/// </summary>
		private void menuItemHelpTVOupdate_Click(object sender, System.EventArgs e) {
			//打开在线升级程序
			try {
				// Declining leaves everything untouched. On Yes, the updater is launched before
				// the exit begins.
				if (MessageBox.Show("升级程序将关闭当前运行程序开始进行升级，请您确认是否继续？","",MessageBoxButtons.YesNo,MessageBoxIcon.Information) == DialogResult.Yes) {
					//运行升级程序
					System.Diagnostics.Process.Start(Application.StartupPath + @"\TVOupdate.exe");
					//关闭当前程序
					Application.Exit(); 
				}
			}
			catch {
				// Any failure to start the updater, including the file being absent, is reported
				// as a damaged updater, and the program keeps running.
				MessageBox.Show("在线升级程序已损坏，请与示例软件公司联系！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}	
	}
}
