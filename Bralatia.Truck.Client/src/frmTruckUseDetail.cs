/*
 * Shows one truck-use record read-only and prints it. The constructor stores a DataRow, a DataSet
 * and an Assist object in dr, ds and assist. On Load, BindData copies each column of the row into
 * a read-only text box and formats the date and time columns. The print button finds a report file
 * by a relative path, checks ds, and opens frmCrystalReport modally. The working directory is
 * saved before printing and restored afterward.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckUseDetail 的摘要说明。
	/// </summary>
	public class frmTruckUseDetail : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtTruckUseTypeName;
		private System.Windows.Forms.Label lblTruckUseTypeName;
		private System.Windows.Forms.TextBox txtTruckUseName;
		private System.Windows.Forms.Label lblTruckUseName;
		private System.Windows.Forms.TextBox txtTruckUseDestination;
		private System.Windows.Forms.Label lblTruckUseDestination;
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.TextBox txtTruckUseCase;
		private System.Windows.Forms.Label lblTruckUseCase;
		private System.Windows.Forms.TextBox txtTruckUseDistance;
		private System.Windows.Forms.Label lblTruckUseDistance;
		private System.Windows.Forms.Label lblTruckUseTime;
		private System.Windows.Forms.Label lblTruckUseDate;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.TextBox txtTruckUseId;
		private System.Windows.Forms.Label lblTruckUseId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.TextBox txtTruckUseDate;
		private System.Windows.Forms.TextBox txtTruckUseTime;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TextBox txtDepartmentId;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDepartmentName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.Label lblDepartmentId;
		private System.Windows.Forms.Label lblDriverId;

		private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// InitializeComponent runs before the fields are set. The arguments are only read once
		/// Load fires or Print is clicked, so a bad row or null set shows up there, not here.
		/// </summary>
		public frmTruckUseDetail(DataRow iDr, DataSet iDs, Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			dr = iDr;
			ds = iDs;
			assist = iAssist;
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

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnPrint = new System.Windows.Forms.Button();
			this.txtTruckUseTime = new System.Windows.Forms.TextBox();
			this.txtTruckUseDate = new System.Windows.Forms.TextBox();
			this.txtTruckUseTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckUseTypeName = new System.Windows.Forms.Label();
			this.txtTruckUseName = new System.Windows.Forms.TextBox();
			this.lblTruckUseName = new System.Windows.Forms.Label();
			this.txtTruckUseDestination = new System.Windows.Forms.TextBox();
			this.lblTruckUseDestination = new System.Windows.Forms.Label();
			this.txtDepartmentName = new System.Windows.Forms.TextBox();
			this.lblDepartmentName = new System.Windows.Forms.Label();
			this.txtTruckUseCase = new System.Windows.Forms.TextBox();
			this.lblTruckUseCase = new System.Windows.Forms.Label();
			this.txtTruckUseDistance = new System.Windows.Forms.TextBox();
			this.lblTruckUseDistance = new System.Windows.Forms.Label();
			this.lblTruckUseTime = new System.Windows.Forms.Label();
			this.lblTruckUseDate = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.txtTruckUseId = new System.Windows.Forms.TextBox();
			this.lblTruckUseId = new System.Windows.Forms.Label();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtDepartmentId = new System.Windows.Forms.TextBox();
			this.lblDepartmentId = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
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
			this.gbRemark.Location = new System.Drawing.Point(8, 312);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 80);
			this.gbRemark.TabIndex = 81;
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
			this.gbInfo.Controls.Add(this.txtDepartmentId);
			this.gbInfo.Controls.Add(this.lblDepartmentId);
			this.gbInfo.Controls.Add(this.txtDriverId);
			this.gbInfo.Controls.Add(this.lblDriverId);
			this.gbInfo.Controls.Add(this.btnPrint);
			this.gbInfo.Controls.Add(this.txtTruckUseTime);
			this.gbInfo.Controls.Add(this.txtTruckUseDate);
			this.gbInfo.Controls.Add(this.txtTruckUseTypeName);
			this.gbInfo.Controls.Add(this.lblTruckUseTypeName);
			this.gbInfo.Controls.Add(this.txtTruckUseName);
			this.gbInfo.Controls.Add(this.lblTruckUseName);
			this.gbInfo.Controls.Add(this.txtTruckUseDestination);
			this.gbInfo.Controls.Add(this.lblTruckUseDestination);
			this.gbInfo.Controls.Add(this.txtDepartmentName);
			this.gbInfo.Controls.Add(this.lblDepartmentName);
			this.gbInfo.Controls.Add(this.txtTruckUseCase);
			this.gbInfo.Controls.Add(this.lblTruckUseCase);
			this.gbInfo.Controls.Add(this.txtTruckUseDistance);
			this.gbInfo.Controls.Add(this.lblTruckUseDistance);
			this.gbInfo.Controls.Add(this.lblTruckUseTime);
			this.gbInfo.Controls.Add(this.lblTruckUseDate);
			this.gbInfo.Controls.Add(this.txtDriverName);
			this.gbInfo.Controls.Add(this.lblDriverName);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 240);
			this.gbInfo.TabIndex = 80;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(472, 144);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 124;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印车辆出车单详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// txtTruckUseTime
			// 
			this.txtTruckUseTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseTime.Location = new System.Drawing.Point(248, 80);
			this.txtTruckUseTime.MaxLength = 50;
			this.txtTruckUseTime.Name = "txtTruckUseTime";
			this.txtTruckUseTime.ReadOnly = true;
			this.txtTruckUseTime.Size = new System.Drawing.Size(120, 21);
			this.txtTruckUseTime.TabIndex = 123;
			this.txtTruckUseTime.Text = "";
			// 
			// txtTruckUseDate
			// 
			this.txtTruckUseDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseDate.Location = new System.Drawing.Point(64, 80);
			this.txtTruckUseDate.MaxLength = 50;
			this.txtTruckUseDate.Name = "txtTruckUseDate";
			this.txtTruckUseDate.ReadOnly = true;
			this.txtTruckUseDate.Size = new System.Drawing.Size(120, 21);
			this.txtTruckUseDate.TabIndex = 122;
			this.txtTruckUseDate.Text = "";
			// 
			// txtTruckUseTypeName
			// 
			this.txtTruckUseTypeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseTypeName.Location = new System.Drawing.Point(64, 112);
			this.txtTruckUseTypeName.MaxLength = 50;
			this.txtTruckUseTypeName.Name = "txtTruckUseTypeName";
			this.txtTruckUseTypeName.ReadOnly = true;
			this.txtTruckUseTypeName.Size = new System.Drawing.Size(304, 21);
			this.txtTruckUseTypeName.TabIndex = 121;
			this.txtTruckUseTypeName.Text = "";
			// 
			// lblTruckUseTypeName
			// 
			this.lblTruckUseTypeName.Location = new System.Drawing.Point(8, 115);
			this.lblTruckUseTypeName.Name = "lblTruckUseTypeName";
			this.lblTruckUseTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseTypeName.TabIndex = 120;
			this.lblTruckUseTypeName.Text = "出车事由";
			// 
			// txtTruckUseName
			// 
			this.txtTruckUseName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseName.Location = new System.Drawing.Point(432, 16);
			this.txtTruckUseName.MaxLength = 8;
			this.txtTruckUseName.Name = "txtTruckUseName";
			this.txtTruckUseName.ReadOnly = true;
			this.txtTruckUseName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckUseName.TabIndex = 118;
			this.txtTruckUseName.Text = "";
			// 
			// lblTruckUseName
			// 
			this.lblTruckUseName.Location = new System.Drawing.Point(376, 19);
			this.lblTruckUseName.Name = "lblTruckUseName";
			this.lblTruckUseName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseName.TabIndex = 117;
			this.lblTruckUseName.Text = "用车人员";
			// 
			// txtTruckUseDestination
			// 
			this.txtTruckUseDestination.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseDestination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseDestination.Location = new System.Drawing.Point(64, 144);
			this.txtTruckUseDestination.MaxLength = 125;
			this.txtTruckUseDestination.Name = "txtTruckUseDestination";
			this.txtTruckUseDestination.ReadOnly = true;
			this.txtTruckUseDestination.Size = new System.Drawing.Size(304, 21);
			this.txtTruckUseDestination.TabIndex = 115;
			this.txtTruckUseDestination.Text = "";
			// 
			// lblTruckUseDestination
			// 
			this.lblTruckUseDestination.Location = new System.Drawing.Point(8, 147);
			this.lblTruckUseDestination.Name = "lblTruckUseDestination";
			this.lblTruckUseDestination.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseDestination.TabIndex = 114;
			this.lblTruckUseDestination.Text = "目的地点";
			// 
			// txtDepartmentName
			// 
			this.txtDepartmentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName.Location = new System.Drawing.Point(248, 48);
			this.txtDepartmentName.MaxLength = 50;
			this.txtDepartmentName.Name = "txtDepartmentName";
			this.txtDepartmentName.ReadOnly = true;
			this.txtDepartmentName.Size = new System.Drawing.Size(120, 21);
			this.txtDepartmentName.TabIndex = 113;
			this.txtDepartmentName.Text = "";
			// 
			// lblDepartmentName
			// 
			this.lblDepartmentName.Location = new System.Drawing.Point(192, 51);
			this.lblDepartmentName.Name = "lblDepartmentName";
			this.lblDepartmentName.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentName.TabIndex = 112;
			this.lblDepartmentName.Text = "出车部门";
			// 
			// txtTruckUseCase
			// 
			this.txtTruckUseCase.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseCase.Location = new System.Drawing.Point(64, 176);
			this.txtTruckUseCase.MaxLength = 125;
			this.txtTruckUseCase.Multiline = true;
			this.txtTruckUseCase.Name = "txtTruckUseCase";
			this.txtTruckUseCase.ReadOnly = true;
			this.txtTruckUseCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTruckUseCase.Size = new System.Drawing.Size(488, 56);
			this.txtTruckUseCase.TabIndex = 108;
			this.txtTruckUseCase.Text = "";
			// 
			// lblTruckUseCase
			// 
			this.lblTruckUseCase.Location = new System.Drawing.Point(8, 179);
			this.lblTruckUseCase.Name = "lblTruckUseCase";
			this.lblTruckUseCase.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseCase.TabIndex = 107;
			this.lblTruckUseCase.Text = "出车原因";
			// 
			// txtTruckUseDistance
			// 
			this.txtTruckUseDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseDistance.Location = new System.Drawing.Point(432, 48);
			this.txtTruckUseDistance.MaxLength = 50;
			this.txtTruckUseDistance.Name = "txtTruckUseDistance";
			this.txtTruckUseDistance.ReadOnly = true;
			this.txtTruckUseDistance.Size = new System.Drawing.Size(120, 21);
			this.txtTruckUseDistance.TabIndex = 98;
			this.txtTruckUseDistance.Text = "";
			// 
			// lblTruckUseDistance
			// 
			this.lblTruckUseDistance.Location = new System.Drawing.Point(376, 51);
			this.lblTruckUseDistance.Name = "lblTruckUseDistance";
			this.lblTruckUseDistance.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseDistance.TabIndex = 63;
			this.lblTruckUseDistance.Text = "行驶里程";
			// 
			// lblTruckUseTime
			// 
			this.lblTruckUseTime.Location = new System.Drawing.Point(192, 83);
			this.lblTruckUseTime.Name = "lblTruckUseTime";
			this.lblTruckUseTime.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseTime.TabIndex = 49;
			this.lblTruckUseTime.Text = "出车时间";
			// 
			// lblTruckUseDate
			// 
			this.lblTruckUseDate.Location = new System.Drawing.Point(8, 83);
			this.lblTruckUseDate.Name = "lblTruckUseDate";
			this.lblTruckUseDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseDate.TabIndex = 35;
			this.lblTruckUseDate.Text = "出车日期";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckUseId);
			this.gbBasicInfo.Controls.Add(this.lblTruckUseId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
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
			this.txtDriverName.Location = new System.Drawing.Point(248, 16);
			this.txtDriverName.MaxLength = 16;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.ReadOnly = true;
			this.txtDriverName.Size = new System.Drawing.Size(120, 21);
			this.txtDriverName.TabIndex = 113;
			this.txtDriverName.Text = "";
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(192, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.Size = new System.Drawing.Size(72, 16);
			this.lblDriverName.TabIndex = 112;
			this.lblDriverName.Text = "司机姓名";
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
			this.txtTruckId.TabIndex = 110;
			this.txtTruckId.Text = "";
			// 
			// txtTruckUseId
			// 
			this.txtTruckUseId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckUseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckUseId.MaxLength = 20;
			this.txtTruckUseId.Name = "txtTruckUseId";
			this.txtTruckUseId.ReadOnly = true;
			this.txtTruckUseId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckUseId.TabIndex = 3;
			this.txtTruckUseId.Text = "";
			// 
			// lblTruckUseId
			// 
			this.lblTruckUseId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckUseId.Name = "lblTruckUseId";
			this.lblTruckUseId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseId.TabIndex = 2;
			this.lblTruckUseId.Text = "出车单号";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 109;
			this.lblTruckId.Text = "车牌号码";
			// 
			// txtDepartmentId
			// 
			this.txtDepartmentId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentId.Location = new System.Drawing.Point(64, 48);
			this.txtDepartmentId.MaxLength = 16;
			this.txtDepartmentId.Name = "txtDepartmentId";
			this.txtDepartmentId.ReadOnly = true;
			this.txtDepartmentId.Size = new System.Drawing.Size(120, 21);
			this.txtDepartmentId.TabIndex = 129;
			this.txtDepartmentId.Text = "";
			// 
			// lblDepartmentId
			// 
			this.lblDepartmentId.Location = new System.Drawing.Point(8, 51);
			this.lblDepartmentId.Name = "lblDepartmentId";
			this.lblDepartmentId.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentId.TabIndex = 128;
			this.lblDepartmentId.Text = "部门编号";
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.ReadOnly = true;
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 127;
			this.txtDriverId.Text = "";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 126;
			this.lblDriverId.Text = "司机编号";
			// 
			// frmTruckUseDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 399);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckUseDetail";
			this.Text = "车辆出车单详细资料";
			this.Load += new System.EventHandler(this.frmTruckUseDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region BindData
		private void BindData()
		{
			// The first failure stops filling, shows its message, and leaves every later box empty
			// while earlier ones keep their text. A failure can be a missing column, a null row,
			// or a value Convert.ToDateTime cannot turn into a date, such as DBNull.
			try
			{
				txtTruckUseId.Text=dr["TruckUseId"].ToString();
				txtTruckId.Text=dr["TruckId"].ToString();
				txtDriverId.Text=dr["DriverId"].ToString();
				txtDriverName.Text=dr["DriverName"].ToString();
				txtDepartmentId.Text=dr["DepartmentId"].ToString();
				txtDepartmentName.Text=dr["DepartmentName"].ToString();
				txtTruckUseTypeName.Text=dr["TruckUseTypeName"].ToString();
				// ToLongDateString uses the current culture's long date pattern, so the text
				// differs between machines.
				txtTruckUseDate.Text=Convert.ToDateTime(dr["TruckUseDate"]).ToLongDateString();
				// HH is the 24-hour clock, so 2:05:09 PM shows as 14:05:09. The date part of this
				// column is dropped.
				txtTruckUseTime.Text=Convert.ToDateTime(dr["TruckUseTime"]).ToString("HH:mm:ss");
				txtTruckUseName.Text=dr["TruckUseName"].ToString();
				txtTruckUseDistance.Text=dr["TruckUseDistance"].ToString();
				txtTruckUseCase.Text=dr["TruckUseCase"].ToString();
				txtTruckUseDestination.Text=dr["TruckUseDestination"].ToString();
				txtRemark.Text=dr["Remark"].ToString();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

		}
		#endregion
		#region 窗体事件处理

		private void frmTruckUseDetail_Load(object sender, System.EventArgs e)
		{				
			BindData();
		}
		#endregion

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// The report paths below are relative, so they resolve against this directory. It is
			// saved here and restored in finally on every exit, early returns included.
			string currentDirectory=System.IO.Directory.GetCurrentDirectory();

			string reportname;
			try
			{
				reportname="";
				// The CrystalReport folder under the current directory is checked first, then the
				// one two levels up. The first match is used.
				if(System.IO.File.Exists("CrystalReport\\crtTruckUseDetail.rpt"))
					reportname="CrystalReport\\crtTruckUseDetail.rpt";
				else
					if(System.IO.File.Exists(@"..\..\CrystalReport\crtTruckUseDetail.rpt"))
						reportname=@"..\..\CrystalReport\crtTruckUseDetail.rpt";
					else
					{
						reportname="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				// This check runs after the file lookup, so a missing report file is reported
				// before missing data.
				if(ds==null)
				{
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// The title is assist.CompanyReportHeader followed by fixed text. The id passed is
				// whatever BindData put in the box, which is empty if BindData failed before
				// setting it.
				frmCrystalReport f=new frmCrystalReport(ds,reportname,assist.CompanyReportHeader+"车辆出车单详细资料",txtTruckUseId.Text);
				// ShowDialog blocks until the viewer closes, so the directory is restored only
				// after that.
				f.ShowDialog();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				System.IO.Directory.SetCurrentDirectory(currentDirectory);
			}
		}
	}
}
