/*
 * Shows one truck repair record in a read-only detail form and can print it as a Crystal Report.
 * The constructor stores the row, the data set and the assist object. The form's Load event then
 * calls BindData, which copies the row's columns into the read-only boxes and disabled check
 * boxes. The print button looks for the report file relative to the working directory, then hands
 * the data set, file path, title and item id to frmCrystalReport as a modal dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	public class frmTruckRepairItemDetail:frmSuperChild4
	{
        private System.Windows.Forms.GroupBox gbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.TextBox txtTruckId;
        private System.Windows.Forms.Label lblTruckId;
        private System.Windows.Forms.TextBox txtTruckRepairItemCase;
        private System.Windows.Forms.Label lblTruckRepairItemCase;
        private System.Windows.Forms.CheckBox chkTruckRepairItemIsOk;
        private System.Windows.Forms.CheckBox chkTruckRepairItemIsRegular;
        private System.Windows.Forms.TextBox txtTruckRepairItemDistance;
        private System.Windows.Forms.Label lblTruckRepairItemDistance;
        private System.Windows.Forms.Label lblTruckRepairItemTime;
        private System.Windows.Forms.Label lblTruckRepairItemDate;
        private System.Windows.Forms.GroupBox gbBasicInfo;
        private System.Windows.Forms.TextBox txtTruckRepairItemId;
        private System.Windows.Forms.Label lblTruckRepairItemId;
        private System.Windows.Forms.TextBox txtTruckRepairName;
        private System.Windows.Forms.Label lblTruckRepairName;
        private System.Windows.Forms.TextBox txtTruckRepairItemDate;
        private System.Windows.Forms.TextBox txtTruckRepairItemTime;
        private System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only stores its arguments; the controls are filled later on Load, so the row must have
		/// every column BindData reads by the time the form is shown.
		/// </summary>
		public frmTruckRepairItemDetail(DataRow iDr,DataSet iDs,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.dr = iDr;
            this.ds = iDs;
            this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-owned components are released only on an explicit Dispose, not during
			// finalization.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckRepairItemDetail));
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.txtTruckId = new System.Windows.Forms.TextBox();
            this.lblTruckId = new System.Windows.Forms.Label();
            this.txtTruckRepairItemCase = new System.Windows.Forms.TextBox();
            this.lblTruckRepairItemCase = new System.Windows.Forms.Label();
            this.chkTruckRepairItemIsOk = new System.Windows.Forms.CheckBox();
            this.chkTruckRepairItemIsRegular = new System.Windows.Forms.CheckBox();
            this.txtTruckRepairItemDistance = new System.Windows.Forms.TextBox();
            this.lblTruckRepairItemDistance = new System.Windows.Forms.Label();
            this.lblTruckRepairItemTime = new System.Windows.Forms.Label();
            this.lblTruckRepairItemDate = new System.Windows.Forms.Label();
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtTruckRepairItemId = new System.Windows.Forms.TextBox();
            this.lblTruckRepairItemId = new System.Windows.Forms.Label();
            this.txtTruckRepairName = new System.Windows.Forms.TextBox();
            this.lblTruckRepairName = new System.Windows.Forms.Label();
            this.txtTruckRepairItemDate = new System.Windows.Forms.TextBox();
            this.txtTruckRepairItemTime = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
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
            this.gbRemark.Location = new System.Drawing.Point(8, 256);
            this.gbRemark.Name = "gbRemark";
            this.gbRemark.Size = new System.Drawing.Size(560, 80);
            this.gbRemark.TabIndex = 78;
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
            this.gbInfo.Controls.Add(this.btnPrint);
            this.gbInfo.Controls.Add(this.txtTruckRepairItemTime);
            this.gbInfo.Controls.Add(this.txtTruckRepairItemDate);
            this.gbInfo.Controls.Add(this.txtTruckId);
            this.gbInfo.Controls.Add(this.lblTruckId);
            this.gbInfo.Controls.Add(this.txtTruckRepairItemCase);
            this.gbInfo.Controls.Add(this.lblTruckRepairItemCase);
            this.gbInfo.Controls.Add(this.chkTruckRepairItemIsOk);
            this.gbInfo.Controls.Add(this.chkTruckRepairItemIsRegular);
            this.gbInfo.Controls.Add(this.txtTruckRepairItemDistance);
            this.gbInfo.Controls.Add(this.lblTruckRepairItemDistance);
            this.gbInfo.Controls.Add(this.lblTruckRepairItemTime);
            this.gbInfo.Controls.Add(this.lblTruckRepairItemDate);
            this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInfo.Location = new System.Drawing.Point(8, 64);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(560, 184);
            this.gbInfo.TabIndex = 77;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "设置信息";
            // 
            // txtTruckId
            // 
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
            // txtTruckRepairItemCase
            // 
            this.txtTruckRepairItemCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairItemCase.Location = new System.Drawing.Point(64, 80);
            this.txtTruckRepairItemCase.MaxLength = 125;
            this.txtTruckRepairItemCase.Multiline = true;
            this.txtTruckRepairItemCase.Name = "txtTruckRepairItemCase";
            this.txtTruckRepairItemCase.ReadOnly = true;
            this.txtTruckRepairItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTruckRepairItemCase.Size = new System.Drawing.Size(488, 96);
            this.txtTruckRepairItemCase.TabIndex = 108;
            this.txtTruckRepairItemCase.Text = "";
            // 
            // lblTruckRepairItemCase
            // 
            this.lblTruckRepairItemCase.Location = new System.Drawing.Point(8, 83);
            this.lblTruckRepairItemCase.Name = "lblTruckRepairItemCase";
            this.lblTruckRepairItemCase.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairItemCase.TabIndex = 107;
            this.lblTruckRepairItemCase.Text = "维修原因";
            // 
            // chkTruckRepairItemIsOk
            // 
            this.chkTruckRepairItemIsOk.Enabled = false;
            this.chkTruckRepairItemIsOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTruckRepairItemIsOk.Location = new System.Drawing.Point(376, 48);
            this.chkTruckRepairItemIsOk.Name = "chkTruckRepairItemIsOk";
            this.chkTruckRepairItemIsOk.TabIndex = 106;
            this.chkTruckRepairItemIsOk.Text = "维修是否完毕";
            // 
            // chkTruckRepairItemIsRegular
            // 
            this.chkTruckRepairItemIsRegular.Enabled = false;
            this.chkTruckRepairItemIsRegular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkTruckRepairItemIsRegular.Location = new System.Drawing.Point(248, 48);
            this.chkTruckRepairItemIsRegular.Name = "chkTruckRepairItemIsRegular";
            this.chkTruckRepairItemIsRegular.TabIndex = 105;
            this.chkTruckRepairItemIsRegular.Text = "是否例行保养";
            // 
            // txtTruckRepairItemDistance
            // 
            this.txtTruckRepairItemDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairItemDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairItemDistance.Location = new System.Drawing.Point(64, 48);
            this.txtTruckRepairItemDistance.MaxLength = 50;
            this.txtTruckRepairItemDistance.Name = "txtTruckRepairItemDistance";
            this.txtTruckRepairItemDistance.ReadOnly = true;
            this.txtTruckRepairItemDistance.Size = new System.Drawing.Size(120, 21);
            this.txtTruckRepairItemDistance.TabIndex = 98;
            this.txtTruckRepairItemDistance.Text = "";
            // 
            // lblTruckRepairItemDistance
            // 
            this.lblTruckRepairItemDistance.Location = new System.Drawing.Point(8, 51);
            this.lblTruckRepairItemDistance.Name = "lblTruckRepairItemDistance";
            this.lblTruckRepairItemDistance.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairItemDistance.TabIndex = 63;
            this.lblTruckRepairItemDistance.Text = "公里  数";
            // 
            // lblTruckRepairItemTime
            // 
            this.lblTruckRepairItemTime.Location = new System.Drawing.Point(376, 19);
            this.lblTruckRepairItemTime.Name = "lblTruckRepairItemTime";
            this.lblTruckRepairItemTime.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairItemTime.TabIndex = 49;
            this.lblTruckRepairItemTime.Text = "维修时间";
            // 
            // lblTruckRepairItemDate
            // 
            this.lblTruckRepairItemDate.Location = new System.Drawing.Point(192, 19);
            this.lblTruckRepairItemDate.Name = "lblTruckRepairItemDate";
            this.lblTruckRepairItemDate.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairItemDate.TabIndex = 35;
            this.lblTruckRepairItemDate.Text = "维修日期";
            // 
            // gbBasicInfo
            // 
            this.gbBasicInfo.Controls.Add(this.txtTruckRepairItemId);
            this.gbBasicInfo.Controls.Add(this.lblTruckRepairItemId);
            this.gbBasicInfo.Controls.Add(this.txtTruckRepairName);
            this.gbBasicInfo.Controls.Add(this.lblTruckRepairName);
            this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
            this.gbBasicInfo.Name = "gbBasicInfo";
            this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
            this.gbBasicInfo.TabIndex = 76;
            this.gbBasicInfo.TabStop = false;
            this.gbBasicInfo.Text = "基本信息";
            // 
            // txtTruckRepairItemId
            // 
            this.txtTruckRepairItemId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairItemId.Location = new System.Drawing.Point(64, 16);
            this.txtTruckRepairItemId.MaxLength = 20;
            this.txtTruckRepairItemId.Name = "txtTruckRepairItemId";
            this.txtTruckRepairItemId.ReadOnly = true;
            this.txtTruckRepairItemId.Size = new System.Drawing.Size(128, 21);
            this.txtTruckRepairItemId.TabIndex = 3;
            this.txtTruckRepairItemId.Text = "";
            // 
            // lblTruckRepairItemId
            // 
            this.lblTruckRepairItemId.Location = new System.Drawing.Point(8, 19);
            this.lblTruckRepairItemId.Name = "lblTruckRepairItemId";
            this.lblTruckRepairItemId.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairItemId.TabIndex = 2;
            this.lblTruckRepairItemId.Text = "维修单号";
            // 
            // txtTruckRepairName
            // 
            this.txtTruckRepairName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairName.Location = new System.Drawing.Point(248, 16);
            this.txtTruckRepairName.MaxLength = 50;
            this.txtTruckRepairName.Name = "txtTruckRepairName";
            this.txtTruckRepairName.ReadOnly = true;
            this.txtTruckRepairName.Size = new System.Drawing.Size(304, 21);
            this.txtTruckRepairName.TabIndex = 44;
            this.txtTruckRepairName.Text = "";
            // 
            // lblTruckRepairName
            // 
            this.lblTruckRepairName.Location = new System.Drawing.Point(192, 19);
            this.lblTruckRepairName.Name = "lblTruckRepairName";
            this.lblTruckRepairName.Size = new System.Drawing.Size(72, 16);
            this.lblTruckRepairName.TabIndex = 43;
            this.lblTruckRepairName.Text = "维修厂家";
            // 
            // txtTruckRepairItemDate
            // 
            this.txtTruckRepairItemDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairItemDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairItemDate.Location = new System.Drawing.Point(248, 16);
            this.txtTruckRepairItemDate.MaxLength = 50;
            this.txtTruckRepairItemDate.Name = "txtTruckRepairItemDate";
            this.txtTruckRepairItemDate.ReadOnly = true;
            this.txtTruckRepairItemDate.Size = new System.Drawing.Size(120, 21);
            this.txtTruckRepairItemDate.TabIndex = 111;
            this.txtTruckRepairItemDate.Text = "";
            // 
            // txtTruckRepairItemTime
            // 
            this.txtTruckRepairItemTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckRepairItemTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckRepairItemTime.Location = new System.Drawing.Point(432, 16);
            this.txtTruckRepairItemTime.MaxLength = 16;
            this.txtTruckRepairItemTime.Name = "txtTruckRepairItemTime";
            this.txtTruckRepairItemTime.ReadOnly = true;
            this.txtTruckRepairItemTime.Size = new System.Drawing.Size(120, 21);
            this.txtTruckRepairItemTime.TabIndex = 112;
            this.txtTruckRepairItemTime.Text = "";
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(472, 48);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 113;
            this.btnPrint.Text = "打印";
            this.tt.SetToolTip(this.btnPrint, "打印司机详细资料");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmTruckRepairItemDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(578, 343);
            this.ControlBox = true;
            this.Controls.Add(this.gbRemark);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gbBasicInfo);
            this.Name = "frmTruckRepairItemDetail";
            this.Text = "车辆维修单详细资料";
            this.Load += new System.EventHandler(this.frmTruckRepairItemDetail_Load);
            this.gbRemark.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbBasicInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		private void BindData()
		{
            // A failure on any column (a missing column, or DBNull in the date, time or flag
            // columns, which Convert cannot turn into a DateTime or bool) stops the remaining
            // assignments, so later boxes stay empty and one error box is shown.
            try
            {
                this.txtTruckRepairItemId.Text = this.dr["TruckRepairItemId"].ToString();
                this.txtTruckId.Text = this.dr["TruckId"].ToString();
                this.txtTruckRepairName.Text = this.dr["TruckRepairName"].ToString();
                // ToLongDateString follows the current culture's long date pattern.
                this.txtTruckRepairItemDate.Text = Convert.ToDateTime(this.dr["TruckRepairItemDate"]).ToLongDateString();
                // HH gives a 24-hour clock, so 2:05:09 PM shows as 14:05:09.
                this.txtTruckRepairItemTime.Text = Convert.ToDateTime(this.dr["TruckRepairItemTime"]).ToString("HH:mm:ss");
                this.txtTruckRepairItemDistance.Text = this.dr["TruckRepairItemDistance"].ToString();
                this.txtTruckRepairItemCase.Text = this.dr["TruckRepairItemCase"].ToString();
                this.chkTruckRepairItemIsRegular.Checked = Convert.ToBoolean(this.dr["TruckRepairItemIsRegular"]);
                this.chkTruckRepairItemIsOk.Checked = Convert.ToBoolean(this.dr["TruckRepairItemIsOk"]);
                this.txtRemark.Text = this.dr["Remark"].ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		private void frmTruckRepairItemDetail_Load(object sender, System.EventArgs e)
		{
            this.BindData();
		}

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The working directory is saved here so the finally block restores it however the
            // report dialog ends.
            string currentPath = System.IO.Directory.GetCurrentDirectory();
            try
            {
                string reportFileName = "";
                // These relative paths resolve against the working directory: first its
                // CrystalReport folder, then the CrystalReport folder two levels up. If neither
                // holds the file, printing stops with a warning.
                if (System.IO.File.Exists(@"CrystalReport\crtTruckRepairItemDetail.rpt"))
                    reportFileName = @"CrystalReport\crtTruckRepairItemDetail.rpt";
                else if (System.IO.File.Exists(@"..\..\CrystalReport\crtTruckRepairItemDetail.rpt"))
                    reportFileName = @"..\..\CrystalReport\crtTruckRepairItemDetail.rpt";
                else
                {
                    reportFileName = "";
                    MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // This check comes after the file lookup, so a missing report file is reported
                // before a null data set.
                if (this.ds == null)
                {
                    MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The title is the assist's CompanyReportHeader followed by the fixed form title.
                // The item id passed is the displayed box text, not read again from the row.
                frmCrystalReport myfrmCrystalReport = new frmCrystalReport(this.ds, reportFileName, this.assist.CompanyReportHeader + "车辆维修单详细资料", this.txtTruckRepairItemId.Text);
                myfrmCrystalReport.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs even after an early return or an exception.
                System.IO.Directory.SetCurrentDirectory(currentPath);
            }
        }
	}
}
