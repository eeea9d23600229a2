/*
 * Shows and edits one annual-check record taken from a DataSet that the caller passes in. On load
 * it binds the controls to the TruckCheckItems columns of that same DataSet object and moves the
 * binding position to the row whose TruckCheckItemId matches, so edits land in the caller's rows.
 * Closing calls CheckChanged on that table. Printing looks for a Crystal report file by relative
 * path and restores the working directory afterwards. The check-type picker returns its choice
 * through the static Assist.TruckCheckTypeName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;
using System.IO;

/// <summary>
/// frmTruckInputCheckItemDetail 处理类
/// </summary>
/// 
namespace Bralatia.Truck.Client
{
	public class frmTruckInputCheckItemDetail : frmSuperChild4
	{
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtTruckCheckItemId;
		private System.Windows.Forms.Label lblTruckCheckItemId;
		private System.Windows.Forms.TextBox txtTruckCheckItemCase;
		private System.Windows.Forms.Label lblTruckCheckItemCase;
		private System.Windows.Forms.DateTimePicker dtpTruckCheckItemDate;
		private System.Windows.Forms.Label lblTruckCheckItemDate;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnTruckCheckTypeSearch;
		private System.Windows.Forms.TextBox txtTruckCheckTypeName;
		private System.Windows.Forms.Label lblTruckCheckTypeName;
		private System.Windows.Forms.DateTimePicker dtpTruckCheckItemDateNext;
		private System.Windows.Forms.Label lblTruckCheckItemDateNext;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Shared with the caller rather than copied; its Trucks and TruckCheckTypes tables feed
		/// the picker, and TruckCheckItems feeds the controls.
		/// </summary>
		private DataSet trucks = null;
		/// <summary>
		/// Key used on load to pick the row to show, and also passed to the report.
		/// </summary>
		private string truckCheckItemId = "";
		private string truckId = "";

		/// 构造函数        
		public frmTruckInputCheckItemDetail(System.Data.DataSet iTrucks, string iTruckCheckItemId, string iTruckId,
			Assist iAssist)
		{
			InitializeComponent();
			
			trucks = iTrucks;
			truckCheckItemId = iTruckCheckItemId;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckInputCheckItemDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.dtpTruckCheckItemDateNext = new System.Windows.Forms.DateTimePicker();
			this.lblTruckCheckItemDateNext = new System.Windows.Forms.Label();
			this.btnTruckCheckTypeSearch = new System.Windows.Forms.Button();
			this.txtTruckCheckTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckCheckTypeName = new System.Windows.Forms.Label();
			this.txtTruckCheckItemCase = new System.Windows.Forms.TextBox();
			this.lblTruckCheckItemCase = new System.Windows.Forms.Label();
			this.dtpTruckCheckItemDate = new System.Windows.Forms.DateTimePicker();
			this.lblTruckCheckItemDate = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.txtTruckCheckItemId = new System.Windows.Forms.TextBox();
			this.lblTruckCheckItemId = new System.Windows.Forms.Label();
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
			this.gbRemark.Location = new System.Drawing.Point(8, 216);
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
			this.gbInfo.Controls.Add(this.dtpTruckCheckItemDateNext);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemDateNext);
			this.gbInfo.Controls.Add(this.btnTruckCheckTypeSearch);
			this.gbInfo.Controls.Add(this.txtTruckCheckTypeName);
			this.gbInfo.Controls.Add(this.lblTruckCheckTypeName);
			this.gbInfo.Controls.Add(this.txtTruckCheckItemCase);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemCase);
			this.gbInfo.Controls.Add(this.dtpTruckCheckItemDate);
			this.gbInfo.Controls.Add(this.lblTruckCheckItemDate);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 144);
			this.gbInfo.TabIndex = 77;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// dtpTruckCheckItemDateNext
			// 
			this.dtpTruckCheckItemDateNext.Location = new System.Drawing.Point(432, 16);
			this.dtpTruckCheckItemDateNext.Name = "dtpTruckCheckItemDateNext";
			this.dtpTruckCheckItemDateNext.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckCheckItemDateNext.TabIndex = 176;
			// 
			// lblTruckCheckItemDateNext
			// 
			this.lblTruckCheckItemDateNext.Location = new System.Drawing.Point(376, 19);
			this.lblTruckCheckItemDateNext.Name = "lblTruckCheckItemDateNext";
			this.lblTruckCheckItemDateNext.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemDateNext.TabIndex = 175;
			this.lblTruckCheckItemDateNext.Text = "下次年检";
			// 
			// btnTruckCheckTypeSearch
			// 
			this.btnTruckCheckTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckCheckTypeSearch.ImageIndex = 12;
			this.btnTruckCheckTypeSearch.ImageList = this.il;
			this.btnTruckCheckTypeSearch.Location = new System.Drawing.Point(344, 16);
			this.btnTruckCheckTypeSearch.Name = "btnTruckCheckTypeSearch";
			this.btnTruckCheckTypeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckCheckTypeSearch.TabIndex = 174;
			this.tt.SetToolTip(this.btnTruckCheckTypeSearch, "选择年检项目");
			this.btnTruckCheckTypeSearch.Click += new System.EventHandler(this.btnTruckCheckTypeSearch_Click);
			// 
			// txtTruckCheckTypeName
			// 
			this.txtTruckCheckTypeName.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckCheckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckTypeName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckCheckTypeName.MaxLength = 50;
			this.txtTruckCheckTypeName.Name = "txtTruckCheckTypeName";
			this.txtTruckCheckTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckCheckTypeName.TabIndex = 173;
			this.txtTruckCheckTypeName.Text = "";
			// 
			// lblTruckCheckTypeName
			// 
			this.lblTruckCheckTypeName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckCheckTypeName.Name = "lblTruckCheckTypeName";
			this.lblTruckCheckTypeName.Size = new System.Drawing.Size(88, 19);
			this.lblTruckCheckTypeName.TabIndex = 172;
			this.lblTruckCheckTypeName.Text = "年检项目";
			// 
			// txtTruckCheckItemCase
			// 
			this.txtTruckCheckItemCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckItemCase.Location = new System.Drawing.Point(64, 48);
			this.txtTruckCheckItemCase.MaxLength = 125;
			this.txtTruckCheckItemCase.Multiline = true;
			this.txtTruckCheckItemCase.Name = "txtTruckCheckItemCase";
			this.txtTruckCheckItemCase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTruckCheckItemCase.Size = new System.Drawing.Size(488, 88);
			this.txtTruckCheckItemCase.TabIndex = 108;
			this.txtTruckCheckItemCase.Text = "";
			// 
			// lblTruckCheckItemCase
			// 
			this.lblTruckCheckItemCase.Location = new System.Drawing.Point(8, 51);
			this.lblTruckCheckItemCase.Name = "lblTruckCheckItemCase";
			this.lblTruckCheckItemCase.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemCase.TabIndex = 107;
			this.lblTruckCheckItemCase.Text = "年检情况";
			// 
			// dtpTruckCheckItemDate
			// 
			this.dtpTruckCheckItemDate.Location = new System.Drawing.Point(64, 16);
			this.dtpTruckCheckItemDate.Name = "dtpTruckCheckItemDate";
			this.dtpTruckCheckItemDate.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckCheckItemDate.TabIndex = 36;
			// 
			// lblTruckCheckItemDate
			// 
			this.lblTruckCheckItemDate.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCheckItemDate.Name = "lblTruckCheckItemDate";
			this.lblTruckCheckItemDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemDate.TabIndex = 35;
			this.lblTruckCheckItemDate.Text = "年检日期";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Location = new System.Drawing.Point(472, 16);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 109;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印年检记录详细资料");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.Controls.Add(this.txtTruckCheckItemId);
			this.gbBasicInfo.Controls.Add(this.lblTruckCheckItemId);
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
			// txtTruckCheckItemId
			// 
			this.txtTruckCheckItemId.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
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
			this.lblTruckCheckItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCheckItemId.Name = "lblTruckCheckItemId";
			this.lblTruckCheckItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCheckItemId.TabIndex = 2;
			this.lblTruckCheckItemId.Text = "流水编号";
			// 
			// frmTruckInputCheckItemDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(578, 303);
			this.ControlBox = true;
			this.Controls.Add(this.gbRemark);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.gbBasicInfo);
			this.Name = "frmTruckInputCheckItemDetail";
			this.Text = "年检记录详细资料";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTruckInputCheckItemDetail_Closing);
			this.Load += new System.EventHandler(this.frmTruckInputCheckItemDetail_Load);
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		private void frmTruckInputCheckItemDetail_Load(object sender, System.EventArgs e)
		{
			try
			{
				txtTruckId.Text = truckId;

				// 绑定数据							
				BindData();

				// 定位到当前行
				if (trucks != null)
				{
					CheckChanged(BindingContext, trucks, "TruckCheckItems");
					// A result of -1 means no row matched, and the controls stay on the binding's
					// current position.
					int iRow = GetCurrentDataRowNumber(trucks, "TruckCheckItems", "TruckCheckItemId", truckCheckItemId);
					if (iRow != -1)
					{
						// This is the same DataSet and member the controls were bound with, so
						// setting Position moves every bound control to that row at once.
						CurrencyManager cmBinding = (CurrencyManager)this.BindingContext[trucks, "TruckCheckItems"];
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
			// 查询年检记录
			this.txtTruckCheckItemId.DataBindings.Add("Text", trucks, "TruckCheckItems.TruckCheckItemId");
			// All bindings use the TruckCheckItems.column path on one DataSet, so they share the
			// single CurrencyManager that Load positions. BindData must run only once per form,
			// because WinForms rejects a second binding for the same property.
			this.dtpTruckCheckItemDate.DataBindings.Add("Value", trucks, "TruckCheckItems.TruckCheckItemDate");
			this.txtTruckCheckTypeName.DataBindings.Add("Text", trucks, "TruckCheckItems.TruckCheckTypeName");
			this.dtpTruckCheckItemDateNext.DataBindings.Add("Value", trucks, "TruckCheckItems.TruckCheckItemDateNext");
			this.txtTruckCheckItemCase.DataBindings.Add("Text", trucks, "TruckCheckItems.TruckCheckItemCase");
		    this.txtRemark.DataBindings.Add("Text", trucks, "TruckCheckItems.Remark");
		}

		private void frmTruckInputCheckItemDetail_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 是否数据有改变
			CheckChanged(BindingContext, trucks, "TruckCheckItems");
		}

		// 打印年检记录表
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// rpr文件的路径(当前程序执行路径\\\\rpt文件的相对路径)
			string path = System.IO.Directory.GetCurrentDirectory();
			
			// The report is looked for first in CrystalReport under the working directory, then
			// two levels up. Both paths are relative, which is why the directory is saved
			// beforehand and restored in finally.
			try
			{
				// rpt文件的路径
				string reportFile = "";
				// 当前目录是rpt文件的相对路径
				// 或者在当前目录下的CrystalReport文件夹下
				if (File.Exists("CrystalReport\\crtTruckInputCheckItemInput.rpt"))
					reportFile = "CrystalReport\\crtTruckInputCheckItemInput.rpt";
				// 当前目录的上级目录即是rpt文件的相对路径
				// 或者在当前目录下的父级目录中的CrystalReport文件夹下
				else if (File.Exists("..\\..\\CrystalReport\\crtTruckInputCheckItemInput.rpt"))
					reportFile = "..\\..\\CrystalReport\\crtTruckInputCheckItemInput.rpt";
				else
				{
					reportFile = "";
					MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Because the data check follows the file lookup, a missing report file is
				// reported first even when there is no data.
				if (trucks == null)
				{
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The title is the company report header followed by a fixed caption, and the
				// record key is passed so the report can target this record.
				frmCrystalReport crt = new frmCrystalReport(trucks, reportFile,  assist.CompanyReportHeader + "车辆年检详细资料", truckCheckItemId);
				crt.ShowDialog();

			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Restoring the directory here means the next print resolves the relative report
				// paths from the original directory, whatever the dialog did.
				System.IO.Directory.SetCurrentDirectory(path);
			}
		}

		// 选择年检项目
		private void btnTruckCheckTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The picker opens only when the DataSet holds at least one truck row; otherwise
				// the click does nothing.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckCheckTypeChoose frmTruckCheckTypeChoose1 = new frmTruckCheckTypeChoose(trucks.Tables["TruckCheckTypes"]);
					frmTruckCheckTypeChoose1.ShowDialog();

					// 选择
					if (Bralatia.Truck.Business.Assist.TruckCheckTypeName != "")
					{
						// An empty static value means nothing was chosen. It is reset after being
						// copied so that a later cancelled pick does not reuse this choice.
						txtTruckCheckTypeName.Text = Bralatia.Truck.Business.Assist.TruckCheckTypeName;						
						Bralatia.Truck.Business.Assist.TruckCheckTypeName = "";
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
