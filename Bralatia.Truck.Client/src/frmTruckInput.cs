/*
 * Declares the controls and data holders of a Windows Forms MDI child window for entering truck
 * records, with its construction and disposal. The constructor runs InitializeComponent first,
 * then attaches the form to the MDI parent it is given and keeps the Assist object it receives.
 * Business-layer objects are created once for each form instance when the form is built, while the
 * DataSet and DataView fields start as null and hold data only after other code assigns them.
 * Dispose releases the designer's component container only when managed resources are being
 * disposed, then always hands off to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Bralatia.Truck.Business;
namespace Bralatia.Truck.Client
{
    public partial class frmTruckInput : frmSuperChild5Child1
    {
        /// <summary>
        /// Menu for the form; the remaining control fields are declared here and, by designer
        /// convention, are expected to be set up by InitializeComponent.
        /// </summary>
        private MainMenu InputTruckMenu;
        private GroupBox gbInfo;
        private Button btnColorSearch;
        private TextBox txtTruckGas;
        private Label lblTruckGas;
        private TextBox txtTruckSeatNumber;
        private Label lblTruckSeatNumber;
        private TextBox txtTruckInitialNumber;
        private Button btnTruckMasterImage;
        private Button btnClearTruckMasterImage;
        private PictureBox pbTruckMasterImage;
        private Button btnAreaSearch;
        private TextBox txtTruckOilUse;
        private Label lblTruckOilUse;
        private TextBox txtTruckEnginName;
        private Label lblTruckEnginName;
        private TextBox txtTruckFrameName;
        private Label lblTruckFrameName;
        private TextBox txtTruckBuyCompany;
        private Label lblTruckBuyCompany;
        private Label lblTruckInitialNumber;
        private TextBox txtTruckMasterAddress;
        private Label lblTruckMasterAddress;
        private TextBox txtColorName;
        private Label lblColorName;
        private TextBox txtTruckBuyPrice;
        private Label lblTruckBuyPrice;
        private DateTimePicker dtpTruckBuyDate;
        private Label lblTruckBuyDate;
        private TextBox txtTruckWeight;
        private Label lblTruckWeight;
        private GroupBox groupBox1;
        private Button btnTruckStatusSearch;
        private TextBox txtTruckStatusName;
        private Label lblTruckStatusName;
        private Button btnTruckMarkSearch;
        private TextBox txtTruckMarkName;
        private Label lblTruckMarkName;
        private TextBox txtTruckTypeName;
        private Button btnTruckTypeSearch;
        private Label lblTruckTypeName;
        private Button btnTruckTeamSearch;
        private TextBox txtTruckTeamName;
        private Label lblTruckTeamName;
        private Button btnTruckSearch;
        private DateTimePicker dtpStartDate2;
        private DateTimePicker dtpStartDate1;
        private Label lblEndDate;
        private CheckBox chkDateIgnore;
        private Label lblStartDate;
        private TextBox txtTruckMasterName;
        private Label lblTruckMasterName;
        private TextBox txtTruckId;
        private Label lblTruckId;
        private GroupBox gbBasicInfo;
        private Button btnTruckImage3;
        private Button btnClearTruckImage3;
        private Button btnTruckImage2;
        private Button btnClearTruckImage2;
        private PictureBox pbTruckImage3;
        private PictureBox pbTruckImage1;
        private Button btnTruckImage1;
        private Button btnClearTruckImage1;
        private PictureBox pbTruckImage2;
        private GroupBox gbTruckMaster;
        private TextBox txtTruckMasterPhone;
        private Label lblTruckMasterPhone;
        private DateTimePicker dtpTruckMasterBirthday;
        private Label lblTruckMasterBirthday;
        private TextBox txtTruckMasterHandset;
        private Label lblTruckMasterHandset;
        private TextBox txtTruckMasterEmail;
        private Label lblTruckMasterEmail;
        private TextBox txtTruckMasterIdentity;
        private Label lblTruckMasterIdentity;
        private Button btnTruckTeamSearch1;
        private TextBox txtTruckTeamName1;
        private Label lblTruckTeamName1;
        private TextBox txtTruckId1;
        private Label lblTruckId1;
        private TextBox txtTruckTypeName1;
        private Button btnTruckStatusSearch1;
        private Button btnTruckMarkSearch1;
        private Button btnTruckTypeSearch1;
        private TextBox txtTruckStatusName1;
        private Label lblTruckStatusName1;
        private TextBox txtTruckMarkName1;
        private Label lblTruckMarkName1;
        private Label lblTruckTypeName1;
        private TextBox txtTruckMasterName1;
        private Label lblTruckMasterName1;
        private Label lblRemark;
        private TextBox txtRemark;
        private TextBox txtTruckMasterZipCode;
        private Label lblTruckMasterZipCode;
        private TextBox txtTruckIdShow;
        private Label lblTruckIdShow;
        /// <summary>
        /// The two navigation text boxes pair with the two grids below, one for check items and one
        /// for insurance items.
        /// </summary>
        private TextBox txtNavigationTruckCheckItem;
        private TextBox txtNavigationTruckInsuranceItem;
        private DataGrid dgTruckCheckItem;
        private DataGrid dgTruckInsuranceItem;
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// One instance of each business class is created per form, so every method of this form
        /// shares the same objects for its whole lifetime.
        /// </summary>
        private Trucks truck = new Trucks();
        private TruckCheckItems truckCheckItem = new TruckCheckItems();
        private TruckInsuranceItems truckInsuranceItem = new TruckInsuranceItems();
        private TruckTeams truckTeam = new TruckTeams();
        private TruckTypes truckType = new TruckTypes();
        private TruckMarks truckMark = new TruckMarks();
        private TruckStatuses truckStatus = new TruckStatuses();
        /// <summary>
        /// Cached results start as null; any code reading these DataSets before they are filled
        /// must allow for null.
        /// </summary>
        private DataSet trucks = null;
        private DataSet truckTeams = null;
        private DataSet truckTypes = null;
        private DataSet truckMarks = null;
        private DataSet truckStatuses = null;
        private DataSet trucksName = null;
        /// <summary>
        /// Views start as null, so a grid bound to one of them has no source until a view is
        /// assigned.
        /// </summary>
        private DataView dvTruckCheckItems = null;
        private DataView dvTruckInsuranceItems = null;

        /// <summary>
        /// The parent is passed in rather than looked up, so the caller decides which main window
        /// hosts this form.
        /// </summary>
        public frmTruckInput(frmMain parent, Assist iAssist)
        {
            //
            // Windows Form 設計工具支援的必要項
            //
            InitializeComponent();
            
            // WinForms throws ArgumentException if the assigned parent is not an MDI container, so
            // parent must have IsMdiContainer set. This assignment must also come before the form
            // is shown.
            MdiParent = parent;
            // Keeps the supplied Assist object in assist for the rest of the form's code.
            this.assist = iAssist;
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true on an explicit Dispose call and false from a finalizer, where
            // other managed objects may already be gone, so the container is released only in the
            // first case.
            if( disposing )
            {
                // The container may never have been created if no designer component needed it,
                // hence the null check.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Called in both cases so the base form can release its window handle and child
            // controls; skipping it would leak them.
            base.Dispose( disposing );
        }
    }
}
