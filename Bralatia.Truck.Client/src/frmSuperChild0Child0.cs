/*
 * Extends the grid base form with a tree on the left, a splitter, and the grid's panel filling the
 * rest, plus buttons anchored to the bottom; the expand and collapse buttons act directly on the
 * tree.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 表格加树状视图的录入子窗体：左边树 tv，分隔条 sp，右边面板 pn 中的表格 dg；
	/// 下边是选择按钮 btnSearch 和展开、折叠所有节点的按钮。
	/// </summary>
	public class frmSuperChild0Child0 : Bralatia.Truck.Client.frmSuperChild0
	{
		#region 控件声明
		protected System.Windows.Forms.TreeView tv;
		protected System.Windows.Forms.Splitter sp;
		protected System.Windows.Forms.Button btnSearch;
		protected System.Windows.Forms.Button btnExpandAll;
		protected System.Windows.Forms.Button btnCollapseAll;
		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild0Child0()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild0Child0));
			this.tv = new System.Windows.Forms.TreeView();
			this.sp = new System.Windows.Forms.Splitter();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnExpandAll = new System.Windows.Forms.Button();
			this.btnCollapseAll = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// tv
			// 
			this.tv.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tv.Dock = System.Windows.Forms.DockStyle.Left;
			this.tv.ImageList = this.il;
			this.tv.Location = new System.Drawing.Point(8, 48);
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(192, 360);
			this.tv.TabIndex = 8;
			// 
			// sp
			// 
			this.sp.Location = new System.Drawing.Point(200, 48);
			this.sp.Name = "sp";
			this.sp.Size = new System.Drawing.Size(4, 360);
			this.sp.TabIndex = 9;
			this.sp.TabStop = false;
			// 
			// pn
			// 
			this.pn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pn.Location = new System.Drawing.Point(204, 48);
			this.pn.Size = new System.Drawing.Size(404, 360);
			// 
			// dg
			// 
			this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSearch.Location = new System.Drawing.Point(168, 420);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(80, 23);
			this.btnSearch.TabIndex = 12;
			this.btnSearch.Text = "选择";
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExpandAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExpandAll.Location = new System.Drawing.Point(8, 420);
			this.btnExpandAll.Name = "btnExpandAll";
			this.btnExpandAll.TabIndex = 10;
			this.btnExpandAll.Text = "全部展开";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCollapseAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCollapseAll.Location = new System.Drawing.Point(88, 420);
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.btnCollapseAll.TabIndex = 11;
			this.btnCollapseAll.Text = "全部折叠";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNavigation.Location = new System.Drawing.Point(488, 421);
			// 
			// lblNavigation
			// 
			this.lblNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNavigation.Location = new System.Drawing.Point(432, 424);
			// 
			// frmSuperChild0Child0
			// 
			// 下边留出 45 像素放按钮和记录导航，其余由 tb、tv、sp、pn 停靠填满。
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(616, 453);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnExpandAll);
			this.Controls.Add(this.btnCollapseAll);
			this.Controls.Add(this.sp);
			this.Controls.Add(this.tv);
			// 停靠按集合的倒序排列：先 tb（上），再 tv（左），再 sp，最后 pn 填满。
			this.Controls.SetChildIndex(this.tb, 10);
			this.DockPadding.Bottom = 45;
			this.Name = "frmSuperChild0Child0";
			this.Text = "子窗体0子窗体0";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 事件
		/// <summary>
		/// Expands every node at every level of tv; it is wired to btnExpandAll in
		/// InitializeComponent.
		/// </summary>
		protected void btnExpandAll_Click(object sender, System.EventArgs e)
		{
			tv.ExpandAll();
		}

		/// <summary>
		/// Collapses all nodes of tv; with an empty tree neither handler has any effect.
		/// </summary>
		protected void btnCollapseAll_Click(object sender, System.EventArgs e)
		{
			tv.CollapseAll();
		}
		#endregion
	}
}
