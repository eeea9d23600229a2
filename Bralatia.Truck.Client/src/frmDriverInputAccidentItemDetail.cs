/*
 * Shows one driver accident record for editing and printing. The caller passes in a DataSet, the
 * record id and the driver's id and name. On load, the driver boxes are filled from those values,
 * six controls are bound to the DriverAccidentItems member of the DataSet, and the shared binding
 * position moves to the row with the given id. Two chooser dialogs fill the accident name and the
 * main duty through static fields on Assist. The print button opens a Crystal report form on the
 * same DataSet, and the change check on DriverAccidentItems runs on load and again on closing.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.Truck.Business;
//引用水晶报表的名字空间
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 页面输入司机事故记录详细资料信息。
	/// </summary>
	public class frmDriverInputAccidentItemDetail : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.DateTimePicker dtpDriverAccidentItemDate;
		private System.Windows.Forms.Label lblDriverAccidentItemDate;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.TextBox txtDriverAccidentItemId;
		private System.Windows.Forms.Label lblDriverAccidentItemId;
		private System.Windows.Forms.TextBox txtDriverAccidentName;
		private System.Windows.Forms.Label lblDriverAccidentName;
		private System.Windows.Forms.TextBox txtDriverAccidentItemCase;
		private System.Windows.Forms.Label lblDriverAccidentItemCase;
		private System.Windows.Forms.Button btnDriverAccidentSearch;
		private System.Windows.Forms.Button btnDriverAccidentDutySearch;
		private System.Windows.Forms.TextBox txtDriverAccidentDutyName;
		private System.Windows.Forms.Label lblDriverAccidentDutyName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the caller's DataSet object itself, not a copy, so edits made through the bindings
		/// on this form land in the caller's tables.
		/// </summary>
		private System.Data.DataSet drivers = null;
		private string driverAccidentItemId = "";
		private string driverId = "";
		private string driverName = "";

		/// <summary>
		/// 传递父窗口传递项
		/// </summary>
		public frmDriverInputAccidentItemDetail (System.Data.DataSet iDrivers,string iDriverAccidentItemId, string iDriverId, string iDriverName, Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			//得到传递的数据源的存储地址
			this.drivers = iDrivers;
			//得到传递的事故记录编号
			this.driverAccidentItemId = iDriverAccidentItemId;
			// The driver id and name are not bound, so they stay fixed while the binding position
			// moves between rows.
			this.driverId = iDriverId;
			this.driverName = iDriverName;
			// assist is used only when printing; it must not be null there.
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true, that is, on an
			// explicit Dispose rather than from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverInputAccidentItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnDriverAccidentDutySearch = new System.Windows.Forms.Button();
			this.txtDriverAccidentDutyName = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentDutyName = new System.Windows.Forms.Label();
			this.btnDriverAccidentSearch = new System.Windows.Forms.Button();
			this.txtDriverAccidentName = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentName = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.txtDriverAccidentItemCase = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentItemCase = new System.Windows.Forms.Label();
			this.dtpDriverAccidentItemDate = new System.Windows.Forms.DateTimePicker();
			this.lblDriverAccidentItemDate = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.txtDriverAccidentItemId = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentItemId = new System.Windows.Forms.Label();
			this.gbRemark.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 248);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 81;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(544, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnDriverAccidentDutySearch);
			this.gbInfo.Controls.Add(this.txtDriverAccidentDutyName);
			this.gbInfo.Controls.Add(this.lblDriverAccidentDutyName);
			this.gbInfo.Controls.Add(this.btnDriverAccidentSearch);
			this.gbInfo.Controls.Add(this.txtDriverAccidentName);
			this.gbInfo.Controls.Add(this.lblDriverAccidentName);
			this.gbInfo.Controls.Add(this.btnPrint);
			this.gbInfo.Controls.Add(this.txtDriverAccidentItemCase);
			this.gbInfo.Controls.Add(this.lblDriverAccidentItemCase);
			this.gbInfo.Controls.Add(this.dtpDriverAccidentItemDate);
			this.gbInfo.Controls.Add(this.lblDriverAccidentItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 176);
			this.gbInfo.TabIndex = 80;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnDriverAccidentDutySearch
			// 
			this.btnDriverAccidentDutySearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverAccidentDutySearch.ImageIndex = 12;
			this.btnDriverAccidentDutySearch.ImageList = this.il;
			this.btnDriverAccidentDutySearch.Location = new System.Drawing.Point(528, 48);
			this.btnDriverAccidentDutySearch.Name = "btnDriverAccidentDutySearch";
			this.btnDriverAccidentDutySearch.Size = new System.Drawing.Size(24, 21);
			this.btnDriverAccidentDutySearch.TabIndex = 171;
			this.tt.SetToolTip(this.btnDriverAccidentDutySearch, "选择主要责任");
			this.btnDriverAccidentDutySearch.Click += new System.EventHandler(this.btnDriverAccidentDutySearch_Click);
			// 
			// txtDriverAccidentDutyName
			// 
			this.txtDriverAccidentDutyName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverAccidentDutyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentDutyName.Location = new System.Drawing.Point(432, 48);
			this.txtDriverAccidentDutyName.MaxLength = 50;
			this.txtDriverAccidentDutyName.Name = "txtDriverAccidentDutyName";
			this.txtDriverAccidentDutyName.Size = new System.Drawing.Size(104, 21);
			this.txtDriverAccidentDutyName.TabIndex = 170;
			this.txtDriverAccidentDutyName.Text = "";
			// 
			// lblDriverAccidentDutyName
			// 
			this.lblDriverAccidentDutyName.Location = new System.Drawing.Point(376, 51);
			this.lblDriverAccidentDutyName.Name = "lblDriverAccidentDutyName";
			this.lblDriverAccidentDutyName.Size = new System.Drawing.Size(88, 19);
			this.lblDriverAccidentDutyName.TabIndex = 169;
			this.lblDriverAccidentDutyName.Text = "主要责任";
			// 
			// btnDriverAccidentSearch
			// 
			this.btnDriverAccidentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverAccidentSearch.ImageIndex = 12;
			this.btnDriverAccidentSearch.ImageList = this.il;
			this.btnDriverAccidentSearch.Location = new System.Drawing.Point(344, 48);
			this.btnDriverAccidentSearch.Name = "btnDriverAccidentSearch";
			this.btnDriverAccidentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDriverAccidentSearch.TabIndex = 168;
			this.tt.SetToolTip(this.btnDriverAccidentSearch, "选择事故名称");
			this.btnDriverAccidentSearch.Click += new System.EventHandler(this.btnDriverAccidentSearch_Click);
			// 
			// txtDriverAccidentName
			// 
			this.txtDriverAccidentName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverAccidentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentName.Location = new System.Drawing.Point(64, 48);
			this.txtDriverAccidentName.MaxLength = 50;
			this.txtDriverAccidentName.Name = "txtDriverAccidentName";
			this.txtDriverAccidentName.Size = new System.Drawing.Size(288, 21);
			this.txtDriverAccidentName.TabIndex = 167;
			this.txtDriverAccidentName.Text = "";
			// 
			// lblDriverAccidentName
			// 
			this.lblDriverAccidentName.Location = new System.Drawing.Point(8, 51);
			this.lblDriverAccidentName.Name = "lblDriverAccidentName";
			this.lblDriverAccidentName.Size = new System.Drawing.Size(88, 19);
			this.lblDriverAccidentName.TabIndex = 166;
			this.lblDriverAccidentName.Text = "事故名称";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印事故记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// txtDriverAccidentItemCase
			// 
			this.txtDriverAccidentItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentItemCase.Location = new System.Drawing.Point(64, 80);
			this.txtDriverAccidentItemCase.MaxLength = 125;
			this.txtDriverAccidentItemCase.Multiline = true;
			this.txtDriverAccidentItemCase.Name = "txtDriverAccidentItemCase";
			this.txtDriverAccidentItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDriverAccidentItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtDriverAccidentItemCase.TabIndex = 108;
			this.txtDriverAccidentItemCase.Text = "";
			// 
			// lblDriverAccidentItemCase
			// 
			this.lblDriverAccidentItemCase.Location = new System.Drawing.Point(8, 83);
			this.lblDriverAccidentItemCase.Name = "lblDriverAccidentItemCase";
			this.lblDriverAccidentItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblDriverAccidentItemCase.TabIndex = 107;
			this.lblDriverAccidentItemCase.Text = "事故情况";
			// 
			// dtpDriverAccidentItemDate
			// 
			this.dtpDriverAccidentItemDate.Location = new System.Drawing.Point(64, 16);
			this.dtpDriverAccidentItemDate.Name = "dtpDriverAccidentItemDate";
			this.dtpDriverAccidentItemDate.Size = new System.Drawing.Size(120, 21);
			this.dtpDriverAccidentItemDate.TabIndex = 36;
			// 
			// lblDriverAccidentItemDate
			// 
			this.lblDriverAccidentItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblDriverAccidentItemDate.Name = "lblDriverAccidentItemDate";
			this.lblDriverAccidentItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblDriverAccidentItemDate.TabIndex = 35;
			this.lblDriverAccidentItemDate.Text = "事故日期";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtDriverName);
			this.gbBasicInfo.Controls.Add(this.lblDriverName);
			this.gbBasicInfo.Controls.Add(this.txtDriverId);
			this.gbBasicInfo.Controls.Add(this.lblDriverId);
			this.gbBasicInfo.Controls.Add(this.txtDriverAccidentItemId);
			this.gbBasicInfo.Controls.Add(this.lblDriverAccidentItemId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 79;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtDriverName
			// 
			this.txtDriverName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(432, 16);
			this.txtDriverName.MaxLength = 8;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.ReadOnly = true;
			this.txtDriverName.Size = new System.Drawing.Size(120, 21);
			this.txtDriverName.TabIndex = 165;
			this.txtDriverName.Text = "";
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(376, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.Size = new System.Drawing.Size(88, 19);
			this.lblDriverName.TabIndex = 164;
			this.lblDriverName.Text = "司机姓名";
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(248, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.ReadOnly = true;
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 163;
			this.txtDriverId.Text = "";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(192, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 162;
			this.lblDriverId.Text = "司机编号";
			// 
			// txtDriverAccidentItemId
			// 
			this.txtDriverAccidentItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverAccidentItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentItemId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverAccidentItemId.MaxLength = 20;
			this.txtDriverAccidentItemId.Name = "txtDriverAccidentItemId";
			this.txtDriverAccidentItemId.ReadOnly = true;
			this.txtDriverAccidentItemId.Size = new System.Drawing.Size(128, 21);
			this.txtDriverAccidentItemId.TabIndex = 3;
			this.txtDriverAccidentItemId.Text = "";
			// 
			// lblDriverAccidentItemId
			// 
			this.lblDriverAccidentItemId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverAccidentItemId.Name = "lblDriverAccidentItemId";
			this.lblDriverAccidentItemId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverAccidentItemId.TabIndex = 2;
			this.lblDriverAccidentItemId.Text = "流水编号";
			// 
			// frmDriverInputAccidentItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 335);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmDriverInputAccidentItemDetail";
			this.Text = "事故记录详细资料";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDriverAccidentItemDetail_Closing);
			this.Load += new System.EventHandler(this.frmDriverAccidentItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 页面数据加载

		/// <summary>
		/// The read-only driver boxes are filled before any binding work, so they show the passed
		/// values even if the steps after them throw.
		/// </summary>
		private void frmDriverAccidentItemDetail_Load(object sender, System.EventArgs e)
		{
			try
			{
				//得到传递的司机编号和名称
				this.txtDriverId.Text = this.driverId;
				this.txtDriverName.Text = this.driverName;
				//绑定数据集
				this.BindData();
				if (drivers != null)
				{
					//绑定控件
					CheckChanged(this.BindingContext, this.drivers, "DriverAccidentItems");
					// Moves the shared binding position to the row whose DriverAccidentItemId
					// matches the passed id; -1 means no match, and the position is then left
					// where it was.
					int m_rowCount = GetCurrentDataRowNumber(drivers, "DriverAccidentItems", "DriverAccidentItemId", this.driverAccidentItemId);
					if (m_rowCount != -1)
					{
						// The manager must be fetched with the same data source and member as the
						// bindings in BindData, or it would be a different manager and the
						// controls would not follow.
						CurrencyManager m_currencyMgr = (CurrencyManager)this.BindingContext[drivers, "DriverAccidentItems"];
						// CurrencyManager.Position is zero-based, and setting it moves all six
						// bound controls to the chosen row at once.
						m_currencyMgr.Position = m_rowCount;
					}
				}
			}
			catch(Exception error)
			{
				// Any failure while binding or positioning is only shown to the user, and the form
				// stays open with whatever was set up before the error.
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// 绑定数据集
		/// </summary>
		private void BindData()
		{
			// Every binding goes through the DriverAccidentItems member of the same DataSet, so
			// they share one position and move together.
			this.txtDriverAccidentItemId.DataBindings.Add("Text", this.drivers, "DriverAccidentItems.DriverAccidentItemId");
			this.txtDriverAccidentName.DataBindings.Add("Text", this.drivers, "DriverAccidentItems.DriverAccidentName");
			this.txtDriverAccidentDutyName.DataBindings.Add("Text", this.drivers, "DriverAccidentItems.DriverAccidentDutyName");
			// The date picker binds its Value property rather than Text, so the
			// DriverAccidentItemDate column must hold a value that converts to DateTime.
			this.dtpDriverAccidentItemDate.DataBindings.Add("Value", this.drivers, "DriverAccidentItems.DriverAccidentItemDate");
			this.txtDriverAccidentItemCase.DataBindings.Add("Text", this.drivers, "DriverAccidentItems.DriverAccidentItemCase");
			// Remark is the last of the six bindings, and all of them use the same data source and
			// member string, which the currency manager lookup in the load handler relies on.
			this.txtRemark.DataBindings.Add("Text", this.drivers, "DriverAccidentItems.Remark");
		}
		#endregion

		//关闭当前页面
		private void frmDriverAccidentItemDetail_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs the shared change check on DriverAccidentItems when the form closes, so edits
			// in bound controls are handled before the form goes away.
			CheckChanged(this.BindingContext, this.drivers, "DriverAccidentItems");
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Captured before the try so that the finally block can restore the directory even
			// when the file lookup itself throws.
			string currDir1 = System.IO.Directory.GetCurrentDirectory();
			//报表所在的文件目录
			try
			{
				string rptFile = "";
				// Looks first beside the working directory, then two levels up; if neither file
				// exists the user is told and no report opens.
				if (System.IO.File.Exists("CrystalReport\\crtDriverInputAccidentItemInput.rpt"))
					rptFile = "CrystalReport\\crtDriverInputAccidentItemInput.rpt";
				else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtDriverInputAccidentItemInput.rpt"))
					rptFile = "..\\..\\CrystalReport\\crtDriverInputAccidentItemInput.rpt";
				else
				{
					rptFile = "";
					MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// Checked after the file lookup, so a missing report file is reported before
				// missing data.
				if (this.drivers == null)
				{
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);				
					return;
				}
				// The title is the company header from assist plus a fixed suffix; the record id
				// and driver name passed in are the ones from the constructor, not the row
				// currently shown.
				frmCrystalReport crForm = new frmCrystalReport(this.drivers, rptFile, assist.CompanyReportHeader + "司机事故详细资料", this.driverAccidentItemId, this.driverName);
				// ShowDialog blocks until the report window closes, so the working directory is
				// restored only after the report is finished.
				crForm.ShowDialog();
			}
			catch(Exception error)
			{
				// Errors from building or showing the report are reported here, and the finally
				// block still restores the directory afterwards.
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Restores the working directory captured on entry, on every exit path, because
				// the report form or the Crystal engine may change it; the relative report paths
				// above depend on it.
				System.IO.Directory.SetCurrentDirectory(currDir1);
			}
		}

		/// <summary>
		/// Both chooser handlers build their list from a table of the same DataSet: DriverAccidents
		/// here and DriverAccidentDutys below. The chosen name is written into a bound text box, so
		/// it reaches the record only through that binding.
		/// </summary>
		private void btnDriverAccidentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The lists are offered only when the Drivers table has rows, so with no drivers
				// loaded the button does nothing.
				if (this.drivers != null && this.drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmDriverAccidentChoose m_frmDriverAccidentChoose = new frmDriverAccidentChoose(this.drivers.Tables["DriverAccidents"]);
					// The dialog is modal, so Assist.DriverAccidentName is read only after the
					// chooser has closed.
					m_frmDriverAccidentChoose.ShowDialog();
					// The chooser returns its pick through the static Assist.DriverAccidentName
					// rather than a return value; it is cleared after use so a later cancelled
					// dialog does not reapply the old choice.
					if (Assist.DriverAccidentName != "")
					{
						this.txtDriverAccidentName.Text = Assist.DriverAccidentName;
						Assist.DriverAccidentName = "";
					}
				}
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Works like the accident chooser handler, but it lists duties and fills the main-duty
		/// box.
		/// </summary>
		private void btnDriverAccidentDutySearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.drivers != null && this.drivers.Tables["Drivers"].Rows.Count != 0)
				{
					// The duty list comes from the DriverAccidentDutys table, and the same Drivers
					// row-count guard decides whether the dialog opens at all.
					frmDriverAccidentDutyChoose m_frmDriverAccidentDutyChoose = new frmDriverAccidentDutyChoose(this.drivers.Tables["DriverAccidentDutys"]);
					m_frmDriverAccidentDutyChoose.ShowDialog();
					// Same static hand-off as the accident chooser: an empty name means nothing
					// was chosen, and the field is reset so the value cannot leak into the next
					// call.
					if (Assist.DriverAccidentDutyName != "")
					{
						this.txtDriverAccidentDutyName.Text = Assist.DriverAccidentDutyName;
						Assist.DriverAccidentDutyName = "";
					}
				}
			}
			catch(Exception error)
			{
				// A failure while opening the chooser or copying its result is shown, and the duty
				// box keeps its previous text.
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
