/*
 * Builds a borderless MDI child menu form with twelve popup-style buttons in one column at x=40,
 * spaced 32 pixels apart from y=96 down to y=448, beside a bordered panel at (176,96) sized
 * 592×376. The constructor runs the designer layout first, then attaches the form to the given
 * main window and stores the given assist object.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmShow 可视化菜单
	/// </summary>
	public class frmShow : frmSuperChild4
	{
		private System.Windows.Forms.Button btnBasic;
		private System.Windows.Forms.Button btnManager;
		private System.Windows.Forms.Button btnTruck;
		private System.Windows.Forms.Button btnIndustry;
		private System.Windows.Forms.Button btnBusiness;
		private System.Windows.Forms.Button btnBusinessQuery;
		private System.Windows.Forms.Button btnFinance;
		private System.Windows.Forms.Button btnNode;
		private System.Windows.Forms.Button btnBusinessAnalyse;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnSystem;
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Bordered area to the right of the button column, 592×376 and starting at the same top
		/// edge (y=96) as the first button.
		/// </summary>
		private System.Windows.Forms.Panel pnBasic;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmShow( frmMain parent, Assist iAssist )
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on the explicit Dispose path; the base form is
			// disposed in every case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmShow));
            this.btnBasic = new System.Windows.Forms.Button();
            this.btnManager = new System.Windows.Forms.Button();
            this.btnTruck = new System.Windows.Forms.Button();
            this.btnIndustry = new System.Windows.Forms.Button();
            this.btnBusiness = new System.Windows.Forms.Button();
            this.btnBusinessQuery = new System.Windows.Forms.Button();
            this.btnFinance = new System.Windows.Forms.Button();
            this.btnNode = new System.Windows.Forms.Button();
            this.btnBusinessAnalyse = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSystem = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.pnBasic = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilModernTransport.ImageStream")));
            // 
            // btnBasic
            // 
            this.btnBasic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBasic.Location = new System.Drawing.Point(40, 96);
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.TabIndex = 0;
            this.btnBasic.Text = "基本设置";
            // 
            // btnManager
            // 
            this.btnManager.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnManager.Location = new System.Drawing.Point(40, 128);
            this.btnManager.Name = "btnManager";
            this.btnManager.TabIndex = 1;
            this.btnManager.Text = "行政管理";
            // 
            // btnTruck
            // 
            this.btnTruck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTruck.Location = new System.Drawing.Point(40, 160);
            this.btnTruck.Name = "btnTruck";
            this.btnTruck.TabIndex = 2;
            this.btnTruck.Text = "车辆管理";
            // 
            // btnIndustry
            // 
            this.btnIndustry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIndustry.Location = new System.Drawing.Point(40, 192);
            this.btnIndustry.Name = "btnIndustry";
            this.btnIndustry.TabIndex = 3;
            this.btnIndustry.Text = "对外关系";
            // 
            // btnBusiness
            // 
            this.btnBusiness.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBusiness.Location = new System.Drawing.Point(40, 224);
            this.btnBusiness.Name = "btnBusiness";
            this.btnBusiness.TabIndex = 4;
            this.btnBusiness.Text = "业务处理";
            // 
            // btnBusinessQuery
            // 
            this.btnBusinessQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBusinessQuery.Location = new System.Drawing.Point(40, 256);
            this.btnBusinessQuery.Name = "btnBusinessQuery";
            this.btnBusinessQuery.TabIndex = 5;
            this.btnBusinessQuery.Text = "业务查询";
            // 
            // btnFinance
            // 
            this.btnFinance.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFinance.Location = new System.Drawing.Point(40, 288);
            this.btnFinance.Name = "btnFinance";
            this.btnFinance.TabIndex = 6;
            this.btnFinance.Text = "财务管理";
            // 
            // btnNode
            // 
            this.btnNode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNode.Location = new System.Drawing.Point(40, 320);
            this.btnNode.Name = "btnNode";
            this.btnNode.TabIndex = 7;
            this.btnNode.Text = "网点管理";
            // 
            // btnBusinessAnalyse
            // 
            this.btnBusinessAnalyse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBusinessAnalyse.Location = new System.Drawing.Point(40, 352);
            this.btnBusinessAnalyse.Name = "btnBusinessAnalyse";
            this.btnBusinessAnalyse.TabIndex = 8;
            this.btnBusinessAnalyse.Text = "经营分析";
            // 
            // btnConnect
            // 
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConnect.Location = new System.Drawing.Point(40, 384);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.TabIndex = 9;
            this.btnConnect.Text = "远程通讯";
            // 
            // btnSystem
            // 
            this.btnSystem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSystem.Location = new System.Drawing.Point(40, 416);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.TabIndex = 10;
            this.btnSystem.Text = "系统设置";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(40, 448);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "帮助";
            // 
            // pnBasic
            // 
            this.pnBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnBasic.Location = new System.Drawing.Point(176, 96);
            this.pnBasic.Name = "pnBasic";
            this.pnBasic.Size = new System.Drawing.Size(592, 376);
            this.pnBasic.TabIndex = 12;
            // 
            // frmShow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.Controls.Add(this.pnBasic);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSystem);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnBusinessAnalyse);
            this.Controls.Add(this.btnNode);
            this.Controls.Add(this.btnFinance);
            this.Controls.Add(this.btnBusinessQuery);
            this.Controls.Add(this.btnBusiness);
            this.Controls.Add(this.btnIndustry);
            this.Controls.Add(this.btnTruck);
            this.Controls.Add(this.btnManager);
            this.Controls.Add(this.btnBasic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShow";
            this.Text = "图形菜单";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
