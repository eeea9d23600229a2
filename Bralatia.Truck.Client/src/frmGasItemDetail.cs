/*
 * Shows one fueling record in a read-only form and can print it as a report. The constructor keeps
 * the row, the data set and the assist object. The Load event then copies the row's columns into
 * the text boxes. The print button looks for the report file, then opens a report dialog with the
 * data set, a title built from the assist header, and the record number shown on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck;

namespace Bralatia.Truck.Client
{
	public class frmGasItemDetail : Bralatia.Truck.Client.frmSuperChild4
	{
		#region ----视图变量----
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtGasItemUse;
		private System.Windows.Forms.Label lblGasItemUse;
		private System.Windows.Forms.TextBox txtGasItemNumber;
		private System.Windows.Forms.Label lblGasItemNumber;
		private System.Windows.Forms.TextBox txtGasItemDrive;
		private System.Windows.Forms.Label lblGasItemDrive;
		private System.Windows.Forms.TextBox txtGasItemDistance;
		private System.Windows.Forms.Label lblGasItemDistance;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.TextBox txtGasItemLastDistance;
		private System.Windows.Forms.Label lblGasItemLastDistance;
		private System.Windows.Forms.Label lblGasItemTime;
		private System.Windows.Forms.Label lblGasItemDate;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtGasItemId;
		private System.Windows.Forms.Label lblGasItemId;
		private System.Windows.Forms.TextBox txtGasStationName;
		private System.Windows.Forms.Label lblGasStationName;
		private System.Windows.Forms.TextBox txtGasItemDate;
		private System.Windows.Forms.TextBox txtGasItemTime;
		private System.Windows.Forms.Button btnPrint;
		private System.ComponentModel.Container components = null;
		#endregion

		#region ----构造方法和释放方法----
		/// <summary>
		/// InitializeComponent runs first, so the controls exist before any data arrives. Nothing
		/// is shown until Load calls BindData.
		/// </summary>
		public frmGasItemDetail(DataRow iDr,DataSet iDs,Assist iAssist)
		{
			InitializeComponent();
			dr=iDr;
			ds=iDs;
			assist=iAssist; 
		}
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

		#endregion

		#region ----Windows窗体设计器----
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGasItemDetail));
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtGasItemTime = new System.Windows.Forms.TextBox();
            this.txtGasItemDate = new System.Windows.Forms.TextBox();
            this.txtGasItemUse = new System.Windows.Forms.TextBox();
            this.lblGasItemUse = new System.Windows.Forms.Label();
            this.txtGasItemNumber = new System.Windows.Forms.TextBox();
            this.lblGasItemNumber = new System.Windows.Forms.Label();
            this.txtGasItemDrive = new System.Windows.Forms.TextBox();
            this.lblGasItemDrive = new System.Windows.Forms.Label();
            this.txtGasItemDistance = new System.Windows.Forms.TextBox();
            this.lblGasItemDistance = new System.Windows.Forms.Label();
            this.txtTruckId = new System.Windows.Forms.TextBox();
            this.lblTruckId = new System.Windows.Forms.Label();
            this.txtGasItemLastDistance = new System.Windows.Forms.TextBox();
            this.lblGasItemLastDistance = new System.Windows.Forms.Label();
            this.lblGasItemTime = new System.Windows.Forms.Label();
            this.lblGasItemDate = new System.Windows.Forms.Label();
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtGasItemId = new System.Windows.Forms.TextBox();
            this.lblGasItemId = new System.Windows.Forms.Label();
            this.txtGasStationName = new System.Windows.Forms.TextBox();
            this.lblGasStationName = new System.Windows.Forms.Label();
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
            this.gbRemark.Location = new System.Drawing.Point(8, 184);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(560, 80);
            this.gbRemark.TabIndex = 80;
            this.gbRemark.TabStop = false;
            this.gbRemark.Text = "备注信息";
            // 
            // txtRemark
            // 
            this.txtRemark.AutoSize = false;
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
            this.gbInfo.Controls.Add(this.btnPrint);
            this.gbInfo.Controls.Add(this.txtGasItemTime);
            this.gbInfo.Controls.Add(this.txtGasItemDate);
            this.gbInfo.Controls.Add(this.txtGasItemUse);
            this.gbInfo.Controls.Add(this.lblGasItemUse);
            this.gbInfo.Controls.Add(this.txtGasItemNumber);
            this.gbInfo.Controls.Add(this.lblGasItemNumber);
            this.gbInfo.Controls.Add(this.txtGasItemDrive);
            this.gbInfo.Controls.Add(this.lblGasItemDrive);
            this.gbInfo.Controls.Add(this.txtGasItemDistance);
            this.gbInfo.Controls.Add(this.lblGasItemDistance);
            this.gbInfo.Controls.Add(this.txtTruckId);
            this.gbInfo.Controls.Add(this.lblTruckId);
            this.gbInfo.Controls.Add(this.txtGasItemLastDistance);
            this.gbInfo.Controls.Add(this.lblGasItemLastDistance);
            this.gbInfo.Controls.Add(this.lblGasItemTime);
            this.gbInfo.Controls.Add(this.lblGasItemDate);
            this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInfo.Location = new System.Drawing.Point(8, 64);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(560, 112);
            this.gbInfo.TabIndex = 79;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "设置信息";
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(472, 80);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 121;
            this.btnPrint.Text = "打印";
            this.tt.SetToolTip(this.btnPrint, "打印司机详细资料");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtGasItemTime
            // 
            this.txtGasItemTime.AutoSize = false;
            this.txtGasItemTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemTime.Location = new System.Drawing.Point(432, 16);
            this.txtGasItemTime.MaxLength = 50;
            this.txtGasItemTime.Name = "txtGasItemTime";
            this.txtGasItemTime.ReadOnly = true;
            this.txtGasItemTime.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemTime.TabIndex = 120;
            this.txtGasItemTime.Text = "";
            // 
            // txtGasItemDate
            // 
            this.txtGasItemDate.AutoSize = false;
            this.txtGasItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemDate.Location = new System.Drawing.Point(248, 16);
            this.txtGasItemDate.MaxLength = 50;
            this.txtGasItemDate.Name = "txtGasItemDate";
            this.txtGasItemDate.ReadOnly = true;
            this.txtGasItemDate.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemDate.TabIndex = 119;
            this.txtGasItemDate.Text = "";
            // 
            // txtGasItemUse
            // 
            this.txtGasItemUse.AutoSize = false;
            this.txtGasItemUse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemUse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemUse.Location = new System.Drawing.Point(248, 80);
            this.txtGasItemUse.MaxLength = 50;
            this.txtGasItemUse.Name = "txtGasItemUse";
            this.txtGasItemUse.ReadOnly = true;
            this.txtGasItemUse.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemUse.TabIndex = 118;
            this.txtGasItemUse.Text = "";
            // 
            // lblGasItemUse
            // 
            this.lblGasItemUse.Location = new System.Drawing.Point(192, 83);
            this.lblGasItemUse.Name = "lblGasItemUse";
            this.lblGasItemUse.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemUse.TabIndex = 117;
            this.lblGasItemUse.Text = "百里油耗";
            // 
            // txtGasItemNumber
            // 
            this.txtGasItemNumber.AutoSize = false;
            this.txtGasItemNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemNumber.Location = new System.Drawing.Point(64, 80);
            this.txtGasItemNumber.MaxLength = 50;
            this.txtGasItemNumber.Name = "txtGasItemNumber";
            this.txtGasItemNumber.ReadOnly = true;
            this.txtGasItemNumber.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemNumber.TabIndex = 116;
            this.txtGasItemNumber.Text = "";
            // 
            // lblGasItemNumber
            // 
            this.lblGasItemNumber.Location = new System.Drawing.Point(8, 83);
            this.lblGasItemNumber.Name = "lblGasItemNumber";
            this.lblGasItemNumber.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemNumber.TabIndex = 115;
            this.lblGasItemNumber.Text = "加油数量";
            // 
            // txtGasItemDrive
            // 
            this.txtGasItemDrive.AutoSize = false;
            this.txtGasItemDrive.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemDrive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemDrive.Location = new System.Drawing.Point(432, 48);
            this.txtGasItemDrive.MaxLength = 50;
            this.txtGasItemDrive.Name = "txtGasItemDrive";
            this.txtGasItemDrive.ReadOnly = true;
            this.txtGasItemDrive.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemDrive.TabIndex = 114;
            this.txtGasItemDrive.Text = "";
            // 
            // lblGasItemDrive
            // 
            this.lblGasItemDrive.Location = new System.Drawing.Point(376, 51);
            this.lblGasItemDrive.Name = "lblGasItemDrive";
            this.lblGasItemDrive.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemDrive.TabIndex = 113;
            this.lblGasItemDrive.Text = "行驶里程";
            // 
            // txtGasItemDistance
            // 
            this.txtGasItemDistance.AutoSize = false;
            this.txtGasItemDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemDistance.Location = new System.Drawing.Point(248, 48);
            this.txtGasItemDistance.MaxLength = 50;
            this.txtGasItemDistance.Name = "txtGasItemDistance";
            this.txtGasItemDistance.ReadOnly = true;
            this.txtGasItemDistance.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemDistance.TabIndex = 112;
            this.txtGasItemDistance.Text = "";
            // 
            // lblGasItemDistance
            // 
            this.lblGasItemDistance.Location = new System.Drawing.Point(192, 51);
            this.lblGasItemDistance.Name = "lblGasItemDistance";
            this.lblGasItemDistance.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemDistance.TabIndex = 111;
            this.lblGasItemDistance.Text = "现在公里";
            // 
            // txtTruckId
            // 
            this.txtTruckId.AutoSize = false;
            this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckId.Location = new System.Drawing.Point(64, 16);
            this.txtTruckId.MaxLength = 16;
            this.txtTruckId.Name = "txtTruckId";
            this.txtTruckId.ReadOnly = true;
            this.txtTruckId.Size = new System.Drawing.Size(120, 21);
            this.txtTruckId.TabIndex = 110;
            this.txtTruckId.Text = "";
            // 
            // lblTruckId
            // 
            this.lblTruckId.Location = new System.Drawing.Point(8, 19);
            this.lblTruckId.Name = "lblTruckId";
            this.lblTruckId.Size = new System.Drawing.Size(72, 16);
            this.lblTruckId.TabIndex = 109;
            this.lblTruckId.Text = "车牌号码";
            // 
            // txtGasItemLastDistance
            // 
            this.txtGasItemLastDistance.AutoSize = false;
            this.txtGasItemLastDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemLastDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemLastDistance.Location = new System.Drawing.Point(64, 48);
            this.txtGasItemLastDistance.MaxLength = 50;
            this.txtGasItemLastDistance.Name = "txtGasItemLastDistance";
            this.txtGasItemLastDistance.ReadOnly = true;
            this.txtGasItemLastDistance.Size = new System.Drawing.Size(120, 21);
            this.txtGasItemLastDistance.TabIndex = 98;
            this.txtGasItemLastDistance.Text = "";
            // 
            // lblGasItemLastDistance
            // 
            this.lblGasItemLastDistance.Location = new System.Drawing.Point(8, 51);
            this.lblGasItemLastDistance.Name = "lblGasItemLastDistance";
            this.lblGasItemLastDistance.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemLastDistance.TabIndex = 63;
            this.lblGasItemLastDistance.Text = "上次公里";
            // 
            // lblGasItemTime
            // 
            this.lblGasItemTime.Location = new System.Drawing.Point(376, 19);
            this.lblGasItemTime.Name = "lblGasItemTime";
            this.lblGasItemTime.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemTime.TabIndex = 49;
            this.lblGasItemTime.Text = "加油时间";
            // 
            // lblGasItemDate
            // 
            this.lblGasItemDate.Location = new System.Drawing.Point(192, 19);
            this.lblGasItemDate.Name = "lblGasItemDate";
            this.lblGasItemDate.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemDate.TabIndex = 35;
            this.lblGasItemDate.Text = "加油日期";
            // 
            // gbBasicInfo
            // 
            this.gbBasicInfo.Controls.Add(this.txtGasItemId);
            this.gbBasicInfo.Controls.Add(this.lblGasItemId);
            this.gbBasicInfo.Controls.Add(this.txtGasStationName);
            this.gbBasicInfo.Controls.Add(this.lblGasStationName);
            this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
            this.gbBasicInfo.Name = "gbBasicInfo";
            this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
            this.gbBasicInfo.TabIndex = 78;
            this.gbBasicInfo.TabStop = false;
            this.gbBasicInfo.Text = "基本信息";
            // 
            // txtGasItemId
            // 
            this.txtGasItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasItemId.Location = new System.Drawing.Point(64, 16);
            this.txtGasItemId.MaxLength = 20;
            this.txtGasItemId.Name = "txtGasItemId";
            this.txtGasItemId.ReadOnly = true;
            this.txtGasItemId.Size = new System.Drawing.Size(128, 21);
            this.txtGasItemId.TabIndex = 3;
            this.txtGasItemId.Text = "";
            // 
            // lblGasItemId
            // 
            this.lblGasItemId.Location = new System.Drawing.Point(8, 19);
            this.lblGasItemId.Name = "lblGasItemId";
            this.lblGasItemId.Size = new System.Drawing.Size(72, 16);
            this.lblGasItemId.TabIndex = 2;
            this.lblGasItemId.Text = "加油单号";
            // 
            // txtGasStationName
            // 
            this.txtGasStationName.AutoSize = false;
            this.txtGasStationName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtGasStationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasStationName.Location = new System.Drawing.Point(248, 16);
            this.txtGasStationName.MaxLength = 50;
            this.txtGasStationName.Name = "txtGasStationName";
            this.txtGasStationName.ReadOnly = true;
            this.txtGasStationName.Size = new System.Drawing.Size(304, 21);
            this.txtGasStationName.TabIndex = 44;
            this.txtGasStationName.Text = "";
            // 
            // lblGasStationName
            // 
            this.lblGasStationName.Location = new System.Drawing.Point(192, 19);
            this.lblGasStationName.Name = "lblGasStationName";
            this.lblGasStationName.Size = new System.Drawing.Size(72, 16);
            this.lblGasStationName.TabIndex = 43;
            this.lblGasStationName.Text = "加油站点";
            // 
            // frmGasItemDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(578, 271);
            this.Controls.Add(this.gbRemark);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbBasicInfo);
            this.Name = "frmGasItemDetail";
            this.Text = "车辆加油单详细资料";
            this.ControlBox = true;
            this.Load += new System.EventHandler(this.frmGasItemDetail_Load);
            this.gbRemark.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbBasicInfo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region ----数据处理函数----
		/// <summary>
		/// 数据绑定
		/// </summary>
		private void BindData()
		{
			// Any failing column read lands in the catch. Fields set before the failure keep their
			// text, and later fields stay empty.
			try
			{
				///设置信息
				this.txtGasItemId.Text=dr["GasItemId"].ToString();
				this.txtTruckId.Text=dr["TruckId"].ToString();
				this.txtGasStationName.Text=dr["GasStationName"].ToString();
				// Convert.ToDateTime throws on a DBNull or unparsable value. That exception skips
				// the time, distance, fuel and remark fields.
				this.txtGasItemDate.Text=Convert.ToDateTime(dr["GasItemDate"]).ToLongDateString();
				// Only the time of day is shown, in 24-hour form. For example, a value of 14:05:09
				// displays as "14:05:09".
				this.txtGasItemTime.Text=Convert.ToDateTime(dr["GasItemTime"]).ToString("HH:mm:ss");
				this.txtGasItemLastDistance.Text=dr["GasItemLastDistance"].ToString();
				this.txtGasItemDistance.Text=dr["GasItemDistance"].ToString();
				this.txtGasItemDrive.Text=dr["GasItemDrive"].ToString();
				this.txtGasItemNumber.Text=dr["GasItemNumber"].ToString();
                this.txtGasItemUse.Text = dr["GasItemUse"].ToString();
                this.txtRemark.Text = dr["Remark"].ToString();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


		#endregion

		#region ----事件函数----
		/// <summary>
		/// 当窗体加载后绑定数据
		/// </summary>
		private void frmGasItemDetail_Load(object sender, System.EventArgs e)
		{
			BindData();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// The finally block puts this directory back whether the report opens, fails or
			// returns early.
			string currentPath=Directory.GetCurrentDirectory();
			try
			{
				string fileName="";
				// Relative paths resolve against the current directory. The report is looked for
				// there first, then two directories up.
				if(File.Exists("CrystalReport\\crtGasItemDetail.rpt"))
					fileName ="CrystalReport\\crtGasItemDetail.rpt"; 
				else if(File.Exists(@"..\..\CrystalReport\crtGasItemDetail.rpt"))
					fileName =@"..\..\CrystalReport\crtGasItemDetail.rpt"; 
				else
				{
					fileName = ""; 
					MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// The report file is checked before the data set. So a missing file is reported
				// even when the data set is also null.
				if(ds==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// The record number comes from the text box that BindData filled, not straight
				// from the row.
				frmCrystalReport fcr = new frmCrystalReport(ds, fileName,assist.CompanyReportHeader +"车辆加油单详细资料", this.txtGasItemId.Text);
				fcr.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(currentPath);
			}
		}
        #endregion
    }
}
