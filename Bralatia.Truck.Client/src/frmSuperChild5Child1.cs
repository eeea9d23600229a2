/*
 * Extends frmSuperChild5 with a list on the left and three more page buttons. Each button shows
 * one of three overlapping hidden panels, hides every other panel, and marks itself blue. The
 * overridden base handlers do the same for pn1 and pn2 so the new panels never stay showing.
 * Clicking a list row copies its text into txtQuery.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	public class frmSuperChild5Child1 : Bralatia.Truck.Client.frmSuperChild5
	{
		/// <summary>
		/// Single-select, full-row list with no header; its Click handler reads the first selected
		/// item.
		/// </summary>
		protected System.Windows.Forms.ListView lv;
		protected System.Windows.Forms.Button btnOther2;
		protected System.Windows.Forms.Button btnOther3;
		protected System.Windows.Forms.Button btnOther4;
		/// <summary>
		/// pn3, pn4 and pn5 share one location and size, so only Visible decides which one shows;
		/// all three start hidden.
		/// </summary>
		protected System.Windows.Forms.Panel pn3;
		protected System.Windows.Forms.Panel pn4;
		protected System.Windows.Forms.Panel pn5;

		private System.ComponentModel.Container components = null;

		public frmSuperChild5Child1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Only on an explicit dispose is the components container freed; the base call then
			// releases the inherited controls.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild5Child1));
			this.lv = new System.Windows.Forms.ListView();
			this.btnOther2 = new System.Windows.Forms.Button();
			this.btnOther3 = new System.Windows.Forms.Button();
			this.btnOther4 = new System.Windows.Forms.Button();
			this.pn3 = new System.Windows.Forms.Panel();
			this.pn4 = new System.Windows.Forms.Panel();
			this.pn5 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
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
			// btnHidden
			// 
			this.btnHidden.Name = "btnHidden";
			// 
			// gbQuery
			// 
			this.gbQuery.Name = "gbQuery";
			// 
			// tv
			// 
			this.tv.Name = "tv";
			// 
			// pn1
			// 
			this.pn1.Name = "pn1";
			// 
			// btnBasic
			// 
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnOther
			// 
			this.btnOther.Name = "btnOther";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// pn2
			// 
			this.pn2.Name = "pn2";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// lv
			// 
			this.lv.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.lv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lv.FullRowSelect = true;
			this.lv.GridLines = true;
			this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lv.Location = new System.Drawing.Point(8, 104);
			this.lv.MultiSelect = false;
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(192, 396);
			this.lv.TabIndex = 77;
			this.lv.View = System.Windows.Forms.View.Details;
			this.lv.Click += new System.EventHandler(this.lv_Click);
			// 
			// btnOther2
			// 
			this.btnOther2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOther2.Location = new System.Drawing.Point(360, 104);
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.TabIndex = 78;
			this.btnOther2.Text = "其他信息";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// btnOther3
			// 
			this.btnOther3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOther3.Location = new System.Drawing.Point(432, 104);
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.TabIndex = 79;
			this.btnOther3.Text = "其他信息";
			this.btnOther3.Click += new System.EventHandler(this.btnOther3_Click);
			// 
			// btnOther4
			// 
			this.btnOther4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOther4.Location = new System.Drawing.Point(504, 104);
			this.btnOther4.Name = "btnOther4";
			this.btnOther4.TabIndex = 80;
			this.btnOther4.Text = "其他信息";
			this.btnOther4.Click += new System.EventHandler(this.btnOther4_Click);
			// 
			// pn3
			// 
			this.pn3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn3.Location = new System.Drawing.Point(208, 128);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(576, 344);
			this.pn3.TabIndex = 81;
			this.pn3.Visible = false;
			// 
			// pn4
			// 
			this.pn4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn4.Location = new System.Drawing.Point(208, 128);
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(576, 344);
			this.pn4.TabIndex = 82;
			this.pn4.Visible = false;
			// 
			// pn5
			// 
			this.pn5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn5.Location = new System.Drawing.Point(208, 128);
			this.pn5.Name = "pn5";
			this.pn5.Size = new System.Drawing.Size(576, 344);
			this.pn5.TabIndex = 83;
			this.pn5.Visible = false;
			// 
			// frmSuperChild5Child1
			// 
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.pn5);
			this.Controls.Add(this.pn4);
			this.Controls.Add(this.pn3);
			this.Controls.Add(this.btnOther4);
			this.Controls.Add(this.btnOther3);
			this.Controls.Add(this.btnOther2);
			this.Controls.Add(this.lv);
			this.Name = "frmSuperChild5Child1";
			this.Text = "子窗体5子窗体1";
			this.Controls.SetChildIndex(this.lv, 0);
			this.Controls.SetChildIndex(this.btnBasic, 0);
			this.Controls.SetChildIndex(this.btnOther, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.btnHidden, 0);
			this.Controls.SetChildIndex(this.gbQuery, 0);
			this.Controls.SetChildIndex(this.tv, 0);
			this.Controls.SetChildIndex(this.pn2, 0);
			this.Controls.SetChildIndex(this.pn1, 0);
			this.Controls.SetChildIndex(this.btnOther2, 0);
			this.Controls.SetChildIndex(this.btnOther3, 0);
			this.Controls.SetChildIndex(this.btnOther4, 0);
			this.Controls.SetChildIndex(this.pn3, 0);
			this.Controls.SetChildIndex(this.pn4, 0);
			this.Controls.SetChildIndex(this.pn5, 0);
			this.ResumeLayout(false);

		}
		#endregion

		//切换到基本信息
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			// Each of the five switch handlers sets all five panels and all five button colours.
			// Adding a panel means updating every handler.
			pn1.Visible = true;
			pn2.Visible = false;
			pn3.Visible = false;
			pn4.Visible = false;
			pn5.Visible = false;

			btnBasic.ForeColor = System.Drawing.Color.Blue;
			btnOther.ForeColor = System.Drawing.Color.Black;
			btnOther2.ForeColor = System.Drawing.Color.Black;
			btnOther3.ForeColor = System.Drawing.Color.Black;
			btnOther4.ForeColor = System.Drawing.Color.Black;
		}
		//切换到其他信息
		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			pn1.Visible = false;
			pn2.Visible = true;
			pn3.Visible = false;
			pn4.Visible = false;
			pn5.Visible = false;

			btnBasic.ForeColor = System.Drawing.Color.Black;
			btnOther.ForeColor = System.Drawing.Color.Blue;
			btnOther2.ForeColor = System.Drawing.Color.Black;
			btnOther3.ForeColor = System.Drawing.Color.Black;
			btnOther4.ForeColor = System.Drawing.Color.Black;
		}
		//切换到其他信息2
		protected virtual void btnOther2_Click(object sender, System.EventArgs e)
		{
			pn1.Visible = false;
			pn2.Visible = false;
			pn3.Visible = true;
			pn4.Visible = false;
			pn5.Visible = false;

			btnBasic.ForeColor = System.Drawing.Color.Black;
			btnOther.ForeColor = System.Drawing.Color.Black;
			btnOther2.ForeColor = System.Drawing.Color.Blue;
			btnOther3.ForeColor = System.Drawing.Color.Black;
			btnOther4.ForeColor = System.Drawing.Color.Black;
		}
		//切换到其他信息3
		protected virtual void btnOther3_Click(object sender, System.EventArgs e)
		{
			pn1.Visible = false;
			pn2.Visible = false;
			pn3.Visible = false;
			pn4.Visible = true;
			pn5.Visible = false;

			btnBasic.ForeColor = System.Drawing.Color.Black;
			btnOther.ForeColor = System.Drawing.Color.Black;
			btnOther2.ForeColor = System.Drawing.Color.Black;
			btnOther3.ForeColor = System.Drawing.Color.Blue;
			btnOther4.ForeColor = System.Drawing.Color.Black;
		}
		//切换到其他信息4
		protected virtual void btnOther4_Click(object sender, System.EventArgs e)
		{
			pn1.Visible = false;
			pn2.Visible = false;
			pn3.Visible = false;
			pn4.Visible = false;
			pn5.Visible = true;

			btnBasic.ForeColor = System.Drawing.Color.Black;
			btnOther.ForeColor = System.Drawing.Color.Black;
			btnOther2.ForeColor = System.Drawing.Color.Black;
			btnOther3.ForeColor = System.Drawing.Color.Black;
			btnOther4.ForeColor = System.Drawing.Color.Blue;
		}
		//列表框事件
		protected virtual void lv_Click(object sender, System.EventArgs e)
		{
			try
			{
				ListView myLv = (ListView) sender;
				// MultiSelect is off, so SelectedItems holds at most one item. A click that leaves
				// nothing selected makes index 0 throw, and that exception is caught below.
				txtQuery.Text = myLv.SelectedItems[0].Text;
			}
			catch(Exception myE01)
			{
				// Any failure from the cast or the index is shown as an error box instead of
				// escaping the click event.
				MessageBox.Show(myE01.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
