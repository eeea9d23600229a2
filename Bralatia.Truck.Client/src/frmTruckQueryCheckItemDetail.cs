/*
 * Shows one vehicle inspection record in read-only fields and lets the user print it. The
 * constructor keeps the row, a data set, the plate number and an Assist object. On Load, BindData
 * copies the row's columns into the text boxes, then the plate number is filled in. The print
 * button finds a report file and opens a modal frmCrystalReport with the data set, that path, a
 * title and the shown record id. Errors are shown in message boxes rather than thrown.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using Bralatia.Truck.Business;

	public class frmTruckQueryCheckItemDetail : Bralatia.Truck.Client.frmSuperChild4
	{
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtTruckCheckItemDate;
		private System.Windows.Forms.TextBox txtTruckCheckItemDateNext;
		private System.Windows.Forms.Label lblTruckCheckItemDateNext;
		private System.Windows.Forms.TextBox txtTruckCheckTypeName;
		private System.Windows.Forms.Label lblTruckCheckTypeName;
		private System.Windows.Forms.TextBox txtTruckCheckItemCase;
		private System.Windows.Forms.Label lblTruckCheckItemCase;
		private System.Windows.Forms.Label lblTruckCheckItemDate;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.TextBox txtTruckCheckItemId;
		private System.Windows.Forms.Label lblTruckCheckItemId;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.GroupBox gbBasicInfo;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Data set passed to the report form; while it is null, printing is refused with a prompt.
		/// </summary>
		private System.Data.DataSet trucks=null;
		private string truckId="";

		public frmTruckQueryCheckItemDetail(System.Data.DataRow iDr,System.Data.DataSet iDs,string iTruckId,Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			dr=iDr;
			trucks=iDs;
			truckId=iTruckId;
			assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckQueryCheckItemDetail));
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtTruckCheckItemDate = new System.Windows.Forms.TextBox();
			this.txtTruckCheckItemDateNext = new System.Windows.Forms.TextBox();
			this.lblTruckCheckItemDateNext = new System.Windows.Forms.Label();
			this.txtTruckCheckTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckCheckTypeName = new System.Windows.Forms.Label();
			this.txtTruckCheckItemCase = new System.Windows.Forms.TextBox();
			this.lblTruckCheckItemCase = new System.Windows.Forms.Label();
			this.lblTruckCheckItemDate = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtTruckCheckItemId = new System.Windows.Forms.TextBox();
			this.lblTruckCheckItemId = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.gbRemark.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(544, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// gbRemark
			// 
			this.gbRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 216);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 81;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtTruckCheckItemDate
			// 
			this.txtTruckCheckItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckCheckItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckItemDate.Location = new System.Drawing.Point(64, 16);
			this.txtTruckCheckItemDate.MaxLength = 50;
			this.txtTruckCheckItemDate.Name = "txtTruckCheckItemDate";
			this.txtTruckCheckItemDate.ReadOnly = true;
			this.txtTruckCheckItemDate.Size = new System.Drawing.Size(120, 21);
			this.txtTruckCheckItemDate.TabIndex = 178;
			this.txtTruckCheckItemDate.Text = "";
			// 
			// txtTruckCheckItemDateNext
			// 
			this.txtTruckCheckItemDateNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckCheckItemDateNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckItemDateNext.Location = new System.Drawing.Point(432, 16);
			this.txtTruckCheckItemDateNext.MaxLength = 50;
			this.txtTruckCheckItemDateNext.Name = "txtTruckCheckItemDateNext";
			this.txtTruckCheckItemDateNext.ReadOnly = true;
			this.txtTruckCheckItemDateNext.Size = new System.Drawing.Size(120, 21);
			this.txtTruckCheckItemDateNext.TabIndex = 177;
			this.txtTruckCheckItemDateNext.Text = "";
			// 
			// lblTruckCheckItemDateNext
			// 
			this.lblTruckCheckItemDateNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckCheckItemDateNext.Location = new System.Drawing.Point(376, 19);
			this.lblTruckCheckItemDateNext.Name = "lblTruckCheckItemDateNext";
			this.lblTruckCheckItemDateNext.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemDateNext.TabIndex = 175;
			this.lblTruckCheckItemDateNext.Text = "下次年检";
			// 
			// txtTruckCheckTypeName
			// 
			this.txtTruckCheckTypeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckCheckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckTypeName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckCheckTypeName.MaxLength = 50;
			this.txtTruckCheckTypeName.Name = "txtTruckCheckTypeName";
			this.txtTruckCheckTypeName.ReadOnly = true;
			this.txtTruckCheckTypeName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckCheckTypeName.TabIndex = 173;
			this.txtTruckCheckTypeName.Text = "";
			// 
			// lblTruckCheckTypeName
			// 
			this.lblTruckCheckTypeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckCheckTypeName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckCheckTypeName.Name = "lblTruckCheckTypeName";
			this.lblTruckCheckTypeName.Size = new System.Drawing.Size(88, 19);
			this.lblTruckCheckTypeName.TabIndex = 172;
			this.lblTruckCheckTypeName.Text = "年检项目";
			// 
			// txtTruckCheckItemCase
			// 
			this.txtTruckCheckItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckCheckItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckItemCase.Location = new System.Drawing.Point(64, 48);
			this.txtTruckCheckItemCase.MaxLength = 125;
			this.txtTruckCheckItemCase.Multiline = true;
			this.txtTruckCheckItemCase.Name = "txtTruckCheckItemCase";
			this.txtTruckCheckItemCase.ReadOnly = true;
			this.txtTruckCheckItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTruckCheckItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtTruckCheckItemCase.TabIndex = 108;
			this.txtTruckCheckItemCase.Text = "";
			// 
			// lblTruckCheckItemCase
			// 
			this.lblTruckCheckItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckCheckItemCase.Location = new System.Drawing.Point(8, 51);
			this.lblTruckCheckItemCase.Name = "lblTruckCheckItemCase";
			this.lblTruckCheckItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemCase.TabIndex = 107;
			this.lblTruckCheckItemCase.Text = "年检情况";
			// 
			// lblTruckCheckItemDate
			// 
			this.lblTruckCheckItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckCheckItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCheckItemDate.Name = "lblTruckCheckItemDate";
			this.lblTruckCheckItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemDate.TabIndex = 35;
			this.lblTruckCheckItemDate.Text = "年检日期";
			// 
			// gbInfo
			// 
			this.gbInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbInfo.Controls.Add(this.txtTruckCheckItemDate);
			this.gbInfo.Controls.Add(this.txtTruckCheckItemDateNext);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemDateNext);
			this.gbInfo.Controls.Add(this.txtTruckCheckTypeName);
			this.gbInfo.Controls.Add(this.lblTruckCheckTypeName);
			this.gbInfo.Controls.Add(this.txtTruckCheckItemCase);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemCase);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 144);
			this.gbInfo.TabIndex = 80;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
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
			this.lblTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 162;
			this.lblTruckId.Text = "车牌号码";
			// 
			// txtTruckCheckItemId
			// 
			this.txtTruckCheckItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckCheckItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckCheckItemId.MaxLength = 20;
			this.txtTruckCheckItemId.Name = "txtTruckCheckItemId";
			this.txtTruckCheckItemId.ReadOnly = true;
			this.txtTruckCheckItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckCheckItemId.TabIndex = 3;
			this.txtTruckCheckItemId.Text = "";
			// 
			// lblTruckCheckItemId
			// 
			this.lblTruckCheckItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lblTruckCheckItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCheckItemId.Name = "lblTruckCheckItemId";
			this.lblTruckCheckItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemId.TabIndex = 2;
			this.lblTruckCheckItemId.Text = "流水编号";
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印年检记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckCheckItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckCheckItemId);
			this.gbBasicInfo.Controls.Add(this.btnPrint);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 79;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// frmTruckQueryCheckItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 303);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckQueryCheckItemDetail";
			this.Text = "年检记录详细资料";
			this.Load += new System.EventHandler(this.frmTruckQueryCheckItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckQueryCheckItemDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
			// The plate number comes from the constructor argument, not from the row.
			txtTruckId.Text=truckId;
		}

		private void BindData()
		{
			try
			{
				txtTruckCheckItemId.Text=dr["TruckCheckItemId"].ToString();
				// Convert.ToDateTime throws on a DBNull or unparsable value, which jumps to the
				// catch and leaves this box and every later box empty.
				txtTruckCheckItemDate.Text=Convert.ToDateTime(dr["TruckCheckItemDate"]).ToLongDateString();
				txtTruckCheckTypeName.Text=dr["TruckCheckTypeName"].ToString();
				txtTruckCheckItemDateNext.Text=Convert.ToDateTime(dr["TruckCheckItemDateNext"]).ToLongDateString();
				txtTruckCheckItemCase.Text=dr["TruckCheckItemCase"].ToString();

				txtRemark.Text=dr["Remark"].ToString();
			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			string CurrentDir=Directory.GetCurrentDirectory();

			try
			{
				string reportPath="";
				// Relative paths resolve against the current directory: first a CrystalReport
				// folder under it, then one two levels up.
				if(File.Exists("CrystalReport\\crtTruckInputCheckItemInput.rpt"))
					reportPath="CrystalReport\\crtTruckInputCheckItemInput.rpt";
				else if(File.Exists("..\\..\\CrystalReport\\crtTruckInputCheckItemInput.rpt"))
					reportPath="..\\..\\CrystalReport\\crtTruckInputCheckItemInput.rpt";
				else
				{
					reportPath="";
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				// This check runs after the file search, so a missing report file is reported
				// first even when there is no data.
				if(trucks==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				frmCrystalReport fcr = new frmCrystalReport(trucks,reportPath,assist.CompanyReportHeader+"车辆年检详细资料",txtTruckCheckItemId.Text);
				fcr.ShowDialog();
			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				// Restores the directory captured on entry; finally also runs after the early
				// returns and after errors.
				Directory.SetCurrentDirectory(CurrentDir);
			}		
		}

	}
}
