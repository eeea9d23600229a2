/*
 * Adds five stacked panels to the inherited frmSuperChild0 layout and switches among them with
 * five tab buttons. The constructor runs the designer layout, which also hides the inherited pn
 * panel. After that, only the click handlers change panel visibility and button colours. Each
 * handler writes all ten of those properties, so what shows after a click never depends on earlier
 * clicks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{ 
	/// <summary>
	/// Base form whose five panels share one location and size (8,72, 776×400). The buttons act as
	/// tabs: each handler shows exactly one panel and colours its own button blue and the rest
	/// black.
	/// </summary>
	public class frmSuperChild0Child1 : frmSuperChild0
	{
		/// <summary>
		/// The tab buttons and pn1–pn5 are protected, so derived forms can put their own controls
		/// on the panels and reach the buttons.
		/// </summary>
		protected System.Windows.Forms.Button btnOther;
		protected System.Windows.Forms.Button btnBasic;
		protected System.Windows.Forms.Button btnOther4;
		protected System.Windows.Forms.Button btnOther3;
		protected System.Windows.Forms.Button btnOther2;
		protected System.Windows.Forms.Panel pn5;
		protected System.Windows.Forms.Panel pn4;
		protected System.Windows.Forms.Panel pn3;
		protected System.Windows.Forms.Panel pn2;
		protected System.Windows.Forms.Panel pn1;
		/// <summary>
		/// Nothing in InitializeComponent adds to this container, so it stays null unless a derived
		/// class assigns it; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild0Child1()
		{  
			// InitializeComponent also sets properties on the inherited tb, dg, pn and il, which
			// the base constructor has already created because it runs before this body.
			InitializeComponent(); 
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose; base.Dispose then handles
			// the child controls.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild0Child1));
			this.btnOther = new System.Windows.Forms.Button();
			this.btnBasic = new System.Windows.Forms.Button();
			this.btnOther4 = new System.Windows.Forms.Button();
			this.btnOther3 = new System.Windows.Forms.Button();
			this.btnOther2 = new System.Windows.Forms.Button();
			this.pn5 = new System.Windows.Forms.Panel();
			this.pn4 = new System.Windows.Forms.Panel();
			this.pn3 = new System.Windows.Forms.Panel();
			this.pn2 = new System.Windows.Forms.Panel();
			this.pn1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			// 
			// dg
			// 
			this.dg.Name = "dg";
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(0, 0);
			// 表格不用：隐藏，Mono 不会把焦点放到看不见的表格上（离开时出错）
			this.pn.Visible = false;
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// btnOther
			// 
			this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOther.Location = new System.Drawing.Point(88, 48);
			this.btnOther.Name = "btnOther";
			this.btnOther.TabIndex = 67;
			this.btnOther.Text = "其他信息";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// btnBasic
			// 
			this.btnBasic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBasic.ForeColor = System.Drawing.Color.Blue;
			this.btnBasic.Location = new System.Drawing.Point(16, 48);
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.TabIndex = 66;
			this.btnBasic.Text = "基本信息";
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnOther4
			// 
			this.btnOther4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOther4.Location = new System.Drawing.Point(304, 48);
			this.btnOther4.Name = "btnOther4";
			this.btnOther4.TabIndex = 83;
			this.btnOther4.Text = "其他信息";
			this.btnOther4.Click += new System.EventHandler(this.btnOther4_Click);
			// 
			// btnOther3
			// 
			this.btnOther3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOther3.Location = new System.Drawing.Point(232, 48);
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.TabIndex = 82;
			this.btnOther3.Text = "其他信息";
			this.btnOther3.Click += new System.EventHandler(this.btnOther3_Click);
			// 
			// btnOther2
			// 
			this.btnOther2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOther2.Location = new System.Drawing.Point(160, 48);
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.TabIndex = 81;
			this.btnOther2.Text = "其他信息";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// pn5
			// 
			this.pn5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn5.Location = new System.Drawing.Point(8, 72);
			this.pn5.Name = "pn5";
			this.pn5.Size = new System.Drawing.Size(776, 400);
			this.pn5.TabIndex = 84;
			// 
			// pn4
			// 
			this.pn4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn4.Location = new System.Drawing.Point(8, 72);
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(776, 400);
			this.pn4.TabIndex = 85;
			// 
			// pn3
			// 
			this.pn3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn3.Location = new System.Drawing.Point(8, 72);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(776, 400);
			this.pn3.TabIndex = 86;
			// 
			// pn2
			// 
			this.pn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn2.Location = new System.Drawing.Point(8, 72);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(776, 400);
			this.pn2.TabIndex = 87;
			// 
			// pn1
			// 
			this.pn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn1.Location = new System.Drawing.Point(8, 72);
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(776, 400);
			this.pn1.TabIndex = 88;
			// 
			// frmSuperChild0Child1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.pn1);
			this.Controls.Add(this.pn2);
			this.Controls.Add(this.pn3);
			this.Controls.Add(this.pn4);
			this.Controls.Add(this.pn5);
			this.Controls.Add(this.btnOther4);
			this.Controls.Add(this.btnOther3);
			this.Controls.Add(this.btnOther2);
			this.Controls.Add(this.btnOther);
			this.Controls.Add(this.btnBasic);
			this.Name = "frmSuperChild0Child1";
			this.Text = "子窗体0子窗体1";
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.pn, 0);
			this.Controls.SetChildIndex(this.btnBasic, 0);
			this.Controls.SetChildIndex(this.btnOther, 0);
			this.Controls.SetChildIndex(this.btnOther2, 0);
			this.Controls.SetChildIndex(this.btnOther3, 0);
			this.Controls.SetChildIndex(this.btnOther4, 0);
			this.Controls.SetChildIndex(this.pn5, 0);
			this.Controls.SetChildIndex(this.pn4, 0);
			this.Controls.SetChildIndex(this.pn3, 0);
			this.Controls.SetChildIndex(this.pn2, 0);
			this.Controls.SetChildIndex(this.pn1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// No handler runs at startup, so all five panels are visible. pn1 shows only because it is
		/// brought to the front last, and btnBasic starts blue to match.
		/// </summary>
		protected virtual void btnBasic_Click(object sender, System.EventArgs e)
		{
			// Every panel and button is written, not just the outgoing one, so any previous tab
			// state is fully cleared.
			pn1.Visible=true;
			pn2.Visible=false;
			pn3.Visible=false;
			pn4.Visible=false;
			pn5.Visible=false;
			btnBasic.ForeColor=System.Drawing.Color.Blue;
			btnOther.ForeColor=System.Drawing.Color.Black;
			btnOther2.ForeColor=System.Drawing.Color.Black;
			btnOther3.ForeColor=System.Drawing.Color.Black;
			btnOther4.ForeColor=System.Drawing.Color.Black;
		}

		/// <summary>
		/// Button numbers run one behind panel numbers: btnOther shows pn2, btnOther2 pn3,
		/// btnOther3 pn4 and btnOther4 pn5.
		/// </summary>
		protected virtual void btnOther_Click(object sender, System.EventArgs e)
		{
			pn1.Visible=false;
			pn2.Visible=true;
			pn3.Visible=false;
			pn4.Visible=false;
			pn5.Visible=false;
			btnBasic.ForeColor=System.Drawing.Color.Black;
			btnOther.ForeColor=System.Drawing.Color.Blue;
			btnOther2.ForeColor=System.Drawing.Color.Black;
			btnOther3.ForeColor=System.Drawing.Color.Black;
			btnOther4.ForeColor=System.Drawing.Color.Black;
		}

		/// <summary>
		/// An override that skips calling the base handler leaves the previous panel visible and
		/// its button blue.
		/// </summary>
		protected virtual void btnOther2_Click(object sender, System.EventArgs e)
		{
			pn1.Visible=false;
			pn2.Visible=false;
			pn3.Visible=true;
			pn4.Visible=false;
			pn5.Visible=false;
			btnBasic.ForeColor=System.Drawing.Color.Black;
			btnOther.ForeColor=System.Drawing.Color.Black;
			btnOther2.ForeColor=System.Drawing.Color.Blue;
			btnOther3.ForeColor=System.Drawing.Color.Black;
			btnOther4.ForeColor=System.Drawing.Color.Black;
		}

		protected virtual void btnOther3_Click(object sender, System.EventArgs e)
		{
			pn1.Visible=false;
			pn2.Visible=false;
			pn3.Visible=false;
			pn4.Visible=true;
			pn5.Visible=false;
			btnBasic.ForeColor=System.Drawing.Color.Black;
			btnOther.ForeColor=System.Drawing.Color.Black;
			btnOther2.ForeColor=System.Drawing.Color.Black;
			btnOther3.ForeColor=System.Drawing.Color.Blue;
			btnOther4.ForeColor=System.Drawing.Color.Black;
		}

		/// <summary>
		/// pn5 sits furthest back in the z-order, so it appears only because this handler hides the
		/// four panels in front of it.
		/// </summary>
		protected virtual void btnOther4_Click(object sender, System.EventArgs e)
		{
			pn1.Visible=false;
			pn2.Visible=false;
			pn3.Visible=false;
			pn4.Visible=false;
			pn5.Visible=true;
			btnBasic.ForeColor=System.Drawing.Color.Black;
			btnOther.ForeColor=System.Drawing.Color.Black;
			btnOther2.ForeColor=System.Drawing.Color.Black;
			btnOther3.ForeColor=System.Drawing.Color.Black;
			btnOther4.ForeColor=System.Drawing.Color.Blue;
		}
	}
}
