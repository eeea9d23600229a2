/*
 * Base dialog for picking a node. A tree panel and a grid sit at the same place and size, and two
 * radio buttons choose which one is shown. Clicking a tree node copies its Tag and Text into two
 * read-only boxes for subclasses to read. The controls are protected so subclasses can bind data
 * and add their own OK handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Client
{
	public class frmSuperChild6 : Bralatia.Truck.Client.frmSuper
	{
		#region 控件声明
		protected System.Windows.Forms.GroupBox gb;
		protected System.Windows.Forms.RadioButton rb1;
		protected System.Windows.Forms.RadioButton rb2;
		protected System.Windows.Forms.DataGrid dg;
		protected System.Windows.Forms.Panel pn;
		protected System.Windows.Forms.TreeView tv;
		protected System.Windows.Forms.Button btnOk;
		protected System.Windows.Forms.TextBox txtText;
		protected System.Windows.Forms.Label lblText;
		protected System.Windows.Forms.Button btnExpandAll;
		protected System.Windows.Forms.Button btnCollapseAll;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.TextBox txtTag;
		protected System.Windows.Forms.Label lblTag;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>

		private System.ComponentModel.Container components = null;
		#endregion

		public frmSuperChild6()
		{
			InitializeComponent();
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// rb1.Checked is set before its handler is attached, so at start neither pn nor dg is
		/// hidden; pn, added to Controls first, lies on top of the grid.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild6));
			this.gb = new System.Windows.Forms.GroupBox();
			this.rb2 = new System.Windows.Forms.RadioButton();
			this.rb1 = new System.Windows.Forms.RadioButton();
			this.dg = new System.Windows.Forms.DataGrid();
			this.pn = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCollapseAll = new System.Windows.Forms.Button();
			this.btnExpandAll = new System.Windows.Forms.Button();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.lblTag = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtText = new System.Windows.Forms.TextBox();
			this.lblText = new System.Windows.Forms.Label();
			this.tv = new System.Windows.Forms.TreeView();
			this.gb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gb
			// 
			this.gb.Controls.Add(this.rb2);
			this.gb.Controls.Add(this.rb1);
			this.gb.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb.Location = new System.Drawing.Point(8, 8);
			this.gb.Name = "gb";
			this.gb.Size = new System.Drawing.Size(344, 48);
			this.gb.TabIndex = 0;
			this.gb.TabStop = false;
			this.gb.Text = "选择视图";
			// 
			// rb2
			// 
			this.rb2.Location = new System.Drawing.Point(172, 16);
			this.rb2.Name = "rb2";
			this.rb2.TabIndex = 1;
			this.rb2.Text = "表格视图";
			this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
			// 
			// rb1
			// 
			this.rb1.Checked = true;
			this.rb1.Location = new System.Drawing.Point(68, 16);
			this.rb1.Name = "rb1";
			this.rb1.TabIndex = 0;
			this.rb1.TabStop = true;
			this.rb1.Text = "树状视图";
			this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
			// 
			// dg
			// 
			this.dg.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dg.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dg.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dg.CaptionForeColor = System.Drawing.Color.Black;
			this.dg.DataMember = "";
			this.dg.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg.Location = new System.Drawing.Point(8, 64);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(344, 336);
			this.dg.TabIndex = 62;
			// 
			// pn
			// 
			this.pn.Controls.Add(this.btnOk);
			this.pn.Controls.Add(this.btnCollapseAll);
			this.pn.Controls.Add(this.btnExpandAll);
			this.pn.Controls.Add(this.txtTag);
			this.pn.Controls.Add(this.lblTag);
			this.pn.Controls.Add(this.btnCancel);
			this.pn.Controls.Add(this.txtText);
			this.pn.Controls.Add(this.lblText);
			this.pn.Controls.Add(this.tv);
			this.pn.Location = new System.Drawing.Point(8, 64);
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(344, 336);
			this.pn.TabIndex = 63;
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOk.Location = new System.Drawing.Point(176, 312);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "确定";
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCollapseAll.Location = new System.Drawing.Point(88, 312);
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.btnCollapseAll.TabIndex = 69;
			this.btnCollapseAll.Text = "全部折叠";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExpandAll.Location = new System.Drawing.Point(8, 312);
			this.btnExpandAll.Name = "btnExpandAll";
			this.btnExpandAll.TabIndex = 70;
			this.btnExpandAll.Text = "全部展开";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
			// 
			// txtTag
			// 
			this.txtTag.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTag.Location = new System.Drawing.Point(64, 288);
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(104, 21);
			this.txtTag.TabIndex = 72;
			this.txtTag.Text = "";
			// 
			// lblTag
			// 
			this.lblTag.Location = new System.Drawing.Point(8, 291);
			this.lblTag.Name = "lblTag";
			this.lblTag.TabIndex = 73;
			this.lblTag.Text = "节点标记";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(256, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 71;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtText
			// 
			this.txtText.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtText.Location = new System.Drawing.Point(232, 288);
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.Size = new System.Drawing.Size(104, 21);
			this.txtText.TabIndex = 1;
			this.txtText.Text = "";
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(176, 291);
			this.lblText.Name = "lblText";
			this.lblText.TabIndex = 3;
			this.lblText.Text = "节点名称";
			// 
			// tv
			// 
			this.tv.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tv.ImageList = this.il;
			this.tv.Location = new System.Drawing.Point(0, 0);
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(344, 280);
			this.tv.TabIndex = 0;
			this.tt.SetToolTip(this.tv, "点击选定节点");
			this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
			this.tv.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterExpand);
			this.tv.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterCollapse);
			// 
			// frmSuperChild6
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.ControlBox = true;
			this.Controls.Add(this.pn);
			this.Controls.Add(this.dg);
			this.Controls.Add(this.gb);
			this.Name = "frmSuperChild6";
			this.Text = "子窗体6";
			this.gb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 事件
		protected void btnExpandAll_Click(object sender, System.EventArgs e)
		{
			tv.ExpandAll();
		}

		protected void btnCollapseAll_Click(object sender, System.EventArgs e)
		{
			tv.CollapseAll();
		}

		protected void rb1_CheckedChanged(object sender, System.EventArgs e)
		{
			pn.Visible = true;
			dg.Visible = false;
		}

		protected void rb2_CheckedChanged(object sender, System.EventArgs e)
		{
			pn.Visible = false;
			dg.Visible = true;
		}

		/// <summary>
		/// Closes without clearing or reading the picked values.
		/// </summary>
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected void tv_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			// Collapsed nodes get image 18 and expanded nodes get 19, set for both states so
			// selecting a node keeps its icon.
			e.Node.ImageIndex = 18;
			e.Node.SelectedImageIndex = 18;
		}

		protected void tv_AfterExpand(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = 19;
			e.Node.SelectedImageIndex = 19;
		}

		/// <summary>
		/// A node with a null Tag throws here, and the catch shows the message in an error box.
		/// </summary>
		protected virtual void tv_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if(((TreeView)sender).GetNodeAt(e.X, e.Y) != null)
				{
					txtTag.Text = ((TreeView)sender).GetNodeAt(e.X, e.Y).Tag.ToString();
					txtText.Text = ((TreeView)sender).GetNodeAt(e.X, e.Y).Text;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
