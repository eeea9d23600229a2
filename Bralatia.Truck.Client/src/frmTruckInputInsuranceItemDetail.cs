/*
 * Shows one truck insurance record from a caller-supplied DataSet in a detail form, lets the user
 * pick an insurance company or insurance type, and prints the record. The constructor only stores
 * the DataSet, record id, truck id and Assist object, and Load then uses them. Load binds the
 * controls to the TruckInsuranceItems table and moves the shared position to the row with the
 * given id. The chooser dialogs return their pick through static Assist fields. Printing locates a
 * report file, opens a report form, and restores the working directory afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;
using System.IO;

/// <summary>
/// frmTruckInputInsuranceItemDetail 处理类
/// </summary>
/// 
namespace Bralatia.Truck.Client
{
	public class frmTruckInputInsuranceItemDetail : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemId;
		private System.Windows.Forms.Label lblTruckInsuranceItemId;
		private System.Windows.Forms.TextBox txtTruckInsuranceItemCase;
		private System.Windows.Forms.Label lblTruckInsuranceItemCase;
		private System.Windows.Forms.DateTimePicker dtpTruckInsuranceItemDate;
		private System.Windows.Forms.Label lblTruckInsuranceItemDate;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnInsuranceCompanySearch;
		private System.Windows.Forms.TextBox txtInsuranceCompanyName;
		private System.Windows.Forms.Label lblInsuranceCompanyName;
		private System.Windows.Forms.Button btnInsuranceSearch;
		private System.Windows.Forms.TextBox txtInsuranceName;
		private System.Windows.Forms.Label lblInsuranceName;
		private System.Windows.Forms.DateTimePicker dtpTruckInsuranceItemDateNext;
		private System.Windows.Forms.Label lblTruckInsuranceItemDateNext;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Caller's DataSet: the controls bind to its TruckInsuranceItems table, and the choosers
		/// read its Trucks, InsuranceCompanys and Insurances tables.
		/// </summary>
		private DataSet trucks = null;
		/// <summary>
		/// Key of the record to show: Load looks up its row with it, and Print passes it to the
		/// report form.
		/// </summary>
		private string truckInsuranceItemId = "";
		/// <summary>
		/// Shown in the read-only truck box by assignment, not by data binding.
		/// </summary>
		private string truckId = "";

		/// 构造函数        
		public frmTruckInputInsuranceItemDetail(System.Data.DataSet iTrucks, string iTruckInsuranceItemId, string iTruckId,
			Assist iAssist)
		{
			InitializeComponent();
			
			trucks = iTrucks;
			truckInsuranceItemId = iTruckInsuranceItemId;
			truckId = iTruckId;
			assist = iAssist ;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckInputInsuranceItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.dtpTruckInsuranceItemDateNext = new System.Windows.Forms.DateTimePicker();
			this.lblTruckInsuranceItemDateNext = new System.Windows.Forms.Label();
			this.btnInsuranceSearch = new System.Windows.Forms.Button();
			this.txtInsuranceName = new System.Windows.Forms.TextBox();
			this.lblInsuranceName = new System.Windows.Forms.Label();
			this.btnInsuranceCompanySearch = new System.Windows.Forms.Button();
			this.txtInsuranceCompanyName = new System.Windows.Forms.TextBox();
			this.lblInsuranceCompanyName = new System.Windows.Forms.Label();
			this.txtTruckInsuranceItemCase = new System.Windows.Forms.TextBox();
			this.lblTruckInsuranceItemCase = new System.Windows.Forms.Label();
			this.dtpTruckInsuranceItemDate = new System.Windows.Forms.DateTimePicker();
			this.lblTruckInsuranceItemDate = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtTruckInsuranceItemId = new System.Windows.Forms.TextBox();
			this.lblTruckInsuranceItemId = new System.Windows.Forms.Label();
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
			this.gbRemark.TabIndex = 78;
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
			this.gbInfo.Controls.Add(this.dtpTruckInsuranceItemDateNext);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemDateNext);
			this.gbInfo.Controls.Add(this.btnInsuranceSearch);
			this.gbInfo.Controls.Add(this.txtInsuranceName);
			this.gbInfo.Controls.Add(this.lblInsuranceName);
			this.gbInfo.Controls.Add(this.btnInsuranceCompanySearch);
			this.gbInfo.Controls.Add(this.txtInsuranceCompanyName);
			this.gbInfo.Controls.Add(this.lblInsuranceCompanyName);
			this.gbInfo.Controls.Add(this.txtTruckInsuranceItemCase);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemCase);
			this.gbInfo.Controls.Add(this.dtpTruckInsuranceItemDate);
			this.gbInfo.Controls.Add(this.lblTruckInsuranceItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 176);
			this.gbInfo.TabIndex = 77;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// dtpTruckInsuranceItemDateNext
			// 
			this.dtpTruckInsuranceItemDateNext.Location = new System.Drawing.Point(432, 16);
			this.dtpTruckInsuranceItemDateNext.Name = "dtpTruckInsuranceItemDateNext";
			this.dtpTruckInsuranceItemDateNext.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckInsuranceItemDateNext.TabIndex = 176;
			// 
			// lblTruckInsuranceItemDateNext
			// 
			this.lblTruckInsuranceItemDateNext.Location = new System.Drawing.Point(376, 19);
			this.lblTruckInsuranceItemDateNext.Name = "lblTruckInsuranceItemDateNext";
			this.lblTruckInsuranceItemDateNext.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemDateNext.TabIndex = 175;
			this.lblTruckInsuranceItemDateNext.Text = "出保日期";
			// 
			// btnInsuranceSearch
			// 
			this.btnInsuranceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnInsuranceSearch.ImageIndex = 12;
			this.btnInsuranceSearch.ImageList = this.il;
			this.btnInsuranceSearch.Location = new System.Drawing.Point(528, 48);
			this.btnInsuranceSearch.Name = "btnInsuranceSearch";
			this.btnInsuranceSearch.Size = new System.Drawing.Size(24, 21);
			this.btnInsuranceSearch.TabIndex = 179;
			this.tt.SetToolTip(this.btnInsuranceSearch, "选择保险险种");
			this.btnInsuranceSearch.Click += new System.EventHandler(this.btnInsuranceSearch_Click);
			// 
			// txtInsuranceName
			// 
			this.txtInsuranceName.BackColor = System.Drawing.SystemColors.Window;
			this.txtInsuranceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceName.Location = new System.Drawing.Point(432, 48);
			this.txtInsuranceName.MaxLength = 50;
			this.txtInsuranceName.Name = "txtInsuranceName";
			this.txtInsuranceName.Size = new System.Drawing.Size(104, 21);
			this.txtInsuranceName.TabIndex = 178;
			this.txtInsuranceName.Text = "";
			// 
			// lblInsuranceName
			// 
			this.lblInsuranceName.Location = new System.Drawing.Point(376, 51);
			this.lblInsuranceName.Name = "lblInsuranceName";
			this.lblInsuranceName.Size = new System.Drawing.Size(88, 19);
			this.lblInsuranceName.TabIndex = 177;
			this.lblInsuranceName.Text = "保险险种";
			// 
			// btnInsuranceCompanySearch
			// 
			this.btnInsuranceCompanySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnInsuranceCompanySearch.ImageIndex = 12;
			this.btnInsuranceCompanySearch.ImageList = this.il;
			this.btnInsuranceCompanySearch.Location = new System.Drawing.Point(344, 48);
			this.btnInsuranceCompanySearch.Name = "btnInsuranceCompanySearch";
			this.btnInsuranceCompanySearch.Size = new System.Drawing.Size(24, 21);
			this.btnInsuranceCompanySearch.TabIndex = 174;
			this.tt.SetToolTip(this.btnInsuranceCompanySearch, "选择保险公司");
			this.btnInsuranceCompanySearch.Click += new System.EventHandler(this.btnInsuranceCompanySearch_Click);
			// 
			// txtInsuranceCompanyName
			// 
			this.txtInsuranceCompanyName.BackColor = System.Drawing.SystemColors.Window;
			this.txtInsuranceCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceCompanyName.Location = new System.Drawing.Point(64, 48);
			this.txtInsuranceCompanyName.MaxLength = 50;
			this.txtInsuranceCompanyName.Name = "txtInsuranceCompanyName";
			this.txtInsuranceCompanyName.Size = new System.Drawing.Size(288, 21);
			this.txtInsuranceCompanyName.TabIndex = 173;
			this.txtInsuranceCompanyName.Text = "";
			// 
			// lblInsuranceCompanyName
			// 
			this.lblInsuranceCompanyName.Location = new System.Drawing.Point(8, 51);
			this.lblInsuranceCompanyName.Name = "lblInsuranceCompanyName";
			this.lblInsuranceCompanyName.Size = new System.Drawing.Size(88, 19);
			this.lblInsuranceCompanyName.TabIndex = 172;
			this.lblInsuranceCompanyName.Text = "保险公司";
			// 
			// txtTruckInsuranceItemCase
			// 
			this.txtTruckInsuranceItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemCase.Location = new System.Drawing.Point(64, 80);
			this.txtTruckInsuranceItemCase.MaxLength = 125;
			this.txtTruckInsuranceItemCase.Multiline = true;
			this.txtTruckInsuranceItemCase.Name = "txtTruckInsuranceItemCase";
			this.txtTruckInsuranceItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTruckInsuranceItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtTruckInsuranceItemCase.TabIndex = 108;
			this.txtTruckInsuranceItemCase.Text = "";
			// 
			// lblTruckInsuranceItemCase
			// 
			this.lblTruckInsuranceItemCase.Location = new System.Drawing.Point(8, 83);
			this.lblTruckInsuranceItemCase.Name = "lblTruckInsuranceItemCase";
			this.lblTruckInsuranceItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemCase.TabIndex = 107;
			this.lblTruckInsuranceItemCase.Text = "保险情况";
			// 
			// dtpTruckInsuranceItemDate
			// 
			this.dtpTruckInsuranceItemDate.Location = new System.Drawing.Point(64, 16);
			this.dtpTruckInsuranceItemDate.Name = "dtpTruckInsuranceItemDate";
			this.dtpTruckInsuranceItemDate.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckInsuranceItemDate.TabIndex = 36;
			// 
			// lblTruckInsuranceItemDate
			// 
			this.lblTruckInsuranceItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblTruckInsuranceItemDate.Name = "lblTruckInsuranceItemDate";
			this.lblTruckInsuranceItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemDate.TabIndex = 35;
			this.lblTruckInsuranceItemDate.Text = "入保日期";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印保险记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckInsuranceItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckInsuranceItemId);
			this.gbBasicInfo.Controls.Add(this.btnPrint);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 76;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(248, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.ReadOnly = true;
			this.txtTruckId.Size = new System.Drawing.Size(120, 21);
			this.txtTruckId.TabIndex = 163;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 162;
			this.lblTruckId.Text = "车牌号码";
			// 
			// txtTruckInsuranceItemId
			// 
			this.txtTruckInsuranceItemId.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
			this.txtTruckInsuranceItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInsuranceItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckInsuranceItemId.MaxLength = 20;
			this.txtTruckInsuranceItemId.Name = "txtTruckInsuranceItemId";
			this.txtTruckInsuranceItemId.ReadOnly = true;
			this.txtTruckInsuranceItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckInsuranceItemId.TabIndex = 3;
			this.txtTruckInsuranceItemId.Text = "";
			// 
			// lblTruckInsuranceItemId
			// 
			this.lblTruckInsuranceItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckInsuranceItemId.Name = "lblTruckInsuranceItemId";
			this.lblTruckInsuranceItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInsuranceItemId.TabIndex = 2;
			this.lblTruckInsuranceItemId.Text = "流水编号";
			// 
			// frmTruckInputInsuranceItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 335);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckInputInsuranceItemDetail";
			this.Text = "保险记录详细资料";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTruckInputInsuranceItemDetail_Closing);
			this.Load += new System.EventHandler(this.frmTruckInputInsuranceItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		private void frmTruckInputInsuranceItemDetail_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Set directly because the truck id is not among the bound columns.
				txtTruckId.Text = truckId;

				// 绑定数据							
				BindData();

				// 定位到当前行
				if (trucks != null)
				{
					// Runs after BindData, so the currency manager moved below already drives
					// every bound control.
					CheckChanged(BindingContext, trucks, "TruckInsuranceItems");
					// Returns -1 when no row has this id, and the position is then left unchanged.
					int iRow = GetCurrentDataRowNumber(trucks, "TruckInsuranceItems", "TruckInsuranceItemId", truckInsuranceItemId);
					if (iRow != -1)
					{
						// BindData bound each control with the same DataSet and the
						// "TruckInsuranceItems." path. The manager taken for that pair is
						// therefore the one they share, and setting Position moves all fields to
						// the chosen record at once.
						CurrencyManager cmBinding = (CurrencyManager)this.BindingContext[trucks, "TruckInsuranceItems"];
						cmBinding.Position = iRow;
					}
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		// 绑定数据
		private void BindData()
		{
			// 查询保险记录
			this.txtTruckInsuranceItemId.DataBindings.Add("Text", trucks, "TruckInsuranceItems.TruckInsuranceItemId");
			this.dtpTruckInsuranceItemDate.DataBindings.Add("Value", trucks, "TruckInsuranceItems.TruckInsuranceItemDate");
			this.txtInsuranceCompanyName.DataBindings.Add("Text", trucks, "TruckInsuranceItems.InsuranceCompanyName");
			this.txtInsuranceName.DataBindings.Add("Text", trucks, "TruckInsuranceItems.InsuranceName");
			this.dtpTruckInsuranceItemDateNext.DataBindings.Add("Value", trucks, "TruckInsuranceItems.TruckInsuranceItemDateNext");
			this.txtTruckInsuranceItemCase.DataBindings.Add("Text", trucks, "TruckInsuranceItems.TruckInsuranceItemCase");
		    this.txtRemark.DataBindings.Add("Text", trucks, "TruckInsuranceItems.Remark");
		}

		/// <summary>
		/// The cancel arguments are not passed on, so this handler itself never stops the form from
		/// closing.
		/// </summary>
		private void frmTruckInputInsuranceItemDetail_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 是否数据有改变
			CheckChanged(BindingContext, trucks, "TruckInsuranceItems");
		}

		// 打印保险记录表
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Saved so the finally block can restore it, whatever the report dialog does to the
			// working directory.
			string path = System.IO.Directory.GetCurrentDirectory();
			
			try
			{
				// Lookup order: first CrystalReport under the current directory, then
				// CrystalReport two levels up. For example, from bin\Debug the second path
				// resolves to the project folder's CrystalReport.
				string reportFile = "";
				// 当前目录是rpt文件的相对路径
				// 或者在当前目录下的CrystalReport文件夹下
				if (File.Exists("CrystalReport\\crtTruckInputInsuranceItemInput.rpt"))
					reportFile = "CrystalReport\\crtTruckInputInsuranceItemInput.rpt";
				// 当前目录的上级目录即是rpt文件的相对路径
				// 或者在当前目录下的父级目录中的CrystalReport文件夹下
				else if (File.Exists("..\\..\\CrystalReport\\crtTruckInputInsuranceItemInput.rpt"))
					reportFile = "..\\..\\CrystalReport\\crtTruckInputInsuranceItemInput.rpt";
				else
				{
					reportFile = "";
					MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Checked only after the file lookup, so a missing report file is reported before
				// missing data.
				if (trucks == null)
				{
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The window title is the company report header followed by a fixed suffix, and
				// the record id tells the report form which record to print.
				frmCrystalReport crt = new frmCrystalReport(trucks, reportFile,  assist.CompanyReportHeader + "车辆保险详细资料", truckInsuranceItemId);
				crt.ShowDialog();

			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				System.IO.Directory.SetCurrentDirectory(path);
			}
		}

		// 选择保险公司
		private void btnInsuranceCompanySearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no DataSet or an empty Trucks table, the click does nothing and shows no
				// message.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmInsuranceCompanyChoose frmInsuranceCompanyChoose1 = new frmInsuranceCompanyChoose(trucks.Tables["InsuranceCompanys"]);
					frmInsuranceCompanyChoose1.ShowDialog();

					// 选择
					if (Bralatia.Truck.Business.Assist.InsuranceCompanyName != "")
					{
						// The chooser hands back its pick in the static
						// Assist.InsuranceCompanyName, where empty means nothing was chosen. It is
						// cleared after use so a later cancelled dialog is not read as the old
						// choice.
						txtInsuranceCompanyName.Text = Bralatia.Truck.Business.Assist.InsuranceCompanyName;						
						Bralatia.Truck.Business.Assist.InsuranceCompanyName = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		// 选择保险险种
		private void btnInsuranceSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmInsuranceChoose frmInsuranceChoose1 = new frmInsuranceChoose(trucks.Tables["Insurances"]);
					frmInsuranceChoose1.ShowDialog();

					// 选择
					if (Bralatia.Truck.Business.Assist.InsuranceName != "")
					{
						// Same hand-off as the company chooser, through Assist.InsuranceName,
						// cleared after copying so the next dialog starts empty.
						txtInsuranceName.Text = Bralatia.Truck.Business.Assist.InsuranceName;						
						Bralatia.Truck.Business.Assist.InsuranceName = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}
	}
}
