/*
 * Shows one driver accident record read-only and lets the user print it through a report form. The
 * constructor stores the record row, a data set, the driver's id and name, and the assist object.
 * On Load, BindData copies the row's columns into the text boxes. The print handler finds the
 * report file, passes the stored data set, the displayed item id and the driver name to
 * frmCrystalReport, then restores the working directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmDriverQueryAccidentItemDetail 的摘要说明。
	/// </summary>
	public class frmDriverQueryAccidentItemDetail : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtDriverAccidentDutyName;
		private System.Windows.Forms.Label lblDriverAccidentDutyName;
		private System.Windows.Forms.TextBox txtDriverAccidentName;
		private System.Windows.Forms.Label lblDriverAccidentName;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TextBox txtDriverAccidentItemCase;
		private System.Windows.Forms.Label lblDriverAccidentItemCase;
		private System.Windows.Forms.Label lblDriverAccidentItemDate;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.TextBox txtDriverAccidentItemId;
		private System.Windows.Forms.Label lblDriverAccidentItemId;
		private System.Windows.Forms.TextBox txtDriverAccidentItemDate;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string driverId="";
		private string driverName="";
		/// <summary>
		/// Stays null only if the caller passes null, in which case printing is refused.
		/// </summary>
		private DataSet drivers=null;

        public frmDriverQueryAccidentItemDetail(DataRow iDr,DataSet iDs,string iDriverId,string iDriverName,Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// BindData reads dr on Load, so it must be assigned here, before the form is shown.
			dr=iDr;
			drivers=iDs;
			driverId=iDriverId;
			driverName=iDriverName;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverQueryAccidentItemDetail));
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.txtDriverAccidentDutyName = new System.Windows.Forms.TextBox();
            this.lblDriverAccidentDutyName = new System.Windows.Forms.Label();
            this.txtDriverAccidentName = new System.Windows.Forms.TextBox();
            this.lblDriverAccidentName = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtDriverAccidentItemCase = new System.Windows.Forms.TextBox();
            this.lblDriverAccidentItemCase = new System.Windows.Forms.Label();
            this.lblDriverAccidentItemDate = new System.Windows.Forms.Label();
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtDriverName = new System.Windows.Forms.TextBox();
            this.lblDriverName = new System.Windows.Forms.Label();
            this.txtDriverId = new System.Windows.Forms.TextBox();
            this.lblDriverId = new System.Windows.Forms.Label();
            this.txtDriverAccidentItemId = new System.Windows.Forms.TextBox();
            this.lblDriverAccidentItemId = new System.Windows.Forms.Label();
            this.txtDriverAccidentItemDate = new System.Windows.Forms.TextBox();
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
            this.gbRemark.Location = new System.Drawing.Point(9, 248);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(560, 80);
            this.gbRemark.TabIndex = 84;
            this.gbRemark.TabStop = false;
            this.gbRemark.Text = "备注信息";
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
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.txtDriverAccidentItemDate);
            this.gbInfo.Controls.Add(this.txtDriverAccidentDutyName);
            this.gbInfo.Controls.Add(this.lblDriverAccidentDutyName);
            this.gbInfo.Controls.Add(this.txtDriverAccidentName);
            this.gbInfo.Controls.Add(this.lblDriverAccidentName);
            this.gbInfo.Controls.Add(this.btnPrint);
            this.gbInfo.Controls.Add(this.txtDriverAccidentItemCase);
            this.gbInfo.Controls.Add(this.lblDriverAccidentItemCase);
            this.gbInfo.Controls.Add(this.lblDriverAccidentItemDate);
            this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInfo.Location = new System.Drawing.Point(8, 64);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(560, 176);
            this.gbInfo.TabIndex = 83;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "设置信息";
            // 
            // txtDriverAccidentDutyName
            // 
            this.txtDriverAccidentDutyName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDriverAccidentDutyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverAccidentDutyName.Location = new System.Drawing.Point(432, 48);
            this.txtDriverAccidentDutyName.MaxLength = 50;
            this.txtDriverAccidentDutyName.Name = "txtDriverAccidentDutyName";
            this.txtDriverAccidentDutyName.ReadOnly = true;
            this.txtDriverAccidentDutyName.Size = new System.Drawing.Size(120, 21);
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
            // txtDriverAccidentName
            // 
            this.txtDriverAccidentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDriverAccidentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverAccidentName.Location = new System.Drawing.Point(64, 48);
            this.txtDriverAccidentName.MaxLength = 50;
            this.txtDriverAccidentName.Name = "txtDriverAccidentName";
            this.txtDriverAccidentName.ReadOnly = true;
            this.txtDriverAccidentName.Size = new System.Drawing.Size(304, 21);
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
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(472, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 109;
            this.btnPrint.Text = "打印";
            this.tt.SetToolTip(this.btnPrint, "打印事故记录详细资料");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtDriverAccidentItemCase
            // 
            this.txtDriverAccidentItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDriverAccidentItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverAccidentItemCase.Location = new System.Drawing.Point(64, 80);
            this.txtDriverAccidentItemCase.MaxLength = 125;
            this.txtDriverAccidentItemCase.Multiline = true;
            this.txtDriverAccidentItemCase.Name = "txtDriverAccidentItemCase";
            this.txtDriverAccidentItemCase.ReadOnly = true;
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
            this.gbBasicInfo.TabIndex = 82;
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
            // txtDriverAccidentItemDate
            // 
            this.txtDriverAccidentItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDriverAccidentItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverAccidentItemDate.Location = new System.Drawing.Point(64, 16);
            this.txtDriverAccidentItemDate.MaxLength = 50;
            this.txtDriverAccidentItemDate.Name = "txtDriverAccidentItemDate";
            this.txtDriverAccidentItemDate.ReadOnly = true;
            this.txtDriverAccidentItemDate.Size = new System.Drawing.Size(120, 21);
            this.txtDriverAccidentItemDate.TabIndex = 171;
            this.txtDriverAccidentItemDate.Text = "";
            // 
            // frmDriverQueryAccidentItemDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(578, 335);
            this.ControlBox = true;
            this.Controls.Add(this.gbRemark);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbBasicInfo);
            this.Name = "frmDriverQueryAccidentItemDetail";
            this.Text = "事故记录详细资料";
            this.Load += new System.EventHandler(this.frmDriverQueryAccidentItemDetail_Load);
            this.gbRemark.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbBasicInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void frmDriverQueryAccidentItemDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
			// Set after BindData, so the driver id and name still appear even if binding failed
			// part way.
			txtDriverId.Text=driverId;
			txtDriverName.Text=driverName;
		}

		private void BindData()
		{
			try
			{
				txtDriverAccidentItemId.Text=dr["DriverAccidentItemId"].ToString();
				txtDriverAccidentName.Text=dr["DriverAccidentName"].ToString();
				txtDriverAccidentDutyName.Text=dr["DriverAccidentDutyName"].ToString();
				// Convert.ToDateTime throws on DBNull or on text it cannot parse. The catch then
				// skips the case and remark lines below, so those boxes stay empty.
				txtDriverAccidentItemDate.Text=Convert.ToDateTime(dr["DriverAccidentItemDate"]).ToLongDateString();
				txtDriverAccidentItemCase.Text=dr["DriverAccidentItemCase"].ToString();

				txtRemark.Text=dr["Remark"].ToString();
			}
			catch(Exception myExc)
			{
				MessageBox.Show(myExc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

        private void btnPrint_Click(object sender, System.EventArgs e)
		{
            // Saved so the finally block can restore it on every exit path, including both early
            // returns.
            string oldPath = System.IO.Directory.GetCurrentDirectory();

            try
			{
                String strReportFileName = "";
                // Relative paths resolve against the current directory: the report is looked for
                // under it first, then two directory levels up.
                if (File.Exists("CrystalReport\\crtDriverInputAccidentItemInput.rpt"))
                    strReportFileName = "CrystalReport\\crtDriverInputAccidentItemInput.rpt";
                else if (File.Exists("..\\..\\CrystalReport\\crtDriverInputAccidentItemInput.rpt"))
                    strReportFileName = "..\\..\\CrystalReport\\crtDriverInputAccidentItemInput.rpt";
                else
                {
                    strReportFileName = "";
                    MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Checked after the file lookup, so when both problems occur the missing-report
                // message is the one shown.
                if (drivers == null)
                {
                    MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
				
				// The title is the company report header followed by a fixed suffix. The item id
				// is read back from its text box, as filled by BindData.
				frmCrystalReport myFrmCrystalReport=new frmCrystalReport(drivers,strReportFileName,assist.CompanyReportHeader+"司机事故详细资料",txtDriverAccidentItemId.Text,driverName);
				myFrmCrystalReport.ShowDialog();
			}
			catch(Exception myEx)
			{
				MessageBox.Show(myEx.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
            finally
            {
                System.IO.Directory.SetCurrentDirectory(oldPath);
            }
		}
	}
}
