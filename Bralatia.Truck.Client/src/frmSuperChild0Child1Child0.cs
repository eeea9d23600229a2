/*
 * Designer-only subclass of frmSuperChild0Child1 that moves the inherited buttons, places panels
 * pn1 to pn5 at one point, hides the navigation controls and tb, and shows the control box on a
 * 790 by 439 client area.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Bralatia.Truck.Client
{
	//frmSuperChild0Child1Child0 窗体
	public class frmSuperChild0Child1Child0 : frmSuperChild0Child1
	{
		private System.ComponentModel.Container components = null;

		public frmSuperChild0Child1Child0()
		{  
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild0Child1Child0));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// btnOther
			// 
			this.btnOther.Location = new System.Drawing.Point(88, 8);
			this.btnOther.Name = "btnOther";
			// 
			// btnBasic
			// 
			this.btnBasic.Location = new System.Drawing.Point(16, 8);
			this.btnBasic.Name = "btnBasic";
			// 
			// btnOther4
			// 
			this.btnOther4.Location = new System.Drawing.Point(304, 8);
			this.btnOther4.Name = "btnOther4";
			// 
			// btnOther3
			// 
			this.btnOther3.Location = new System.Drawing.Point(232, 8);
			this.btnOther3.Name = "btnOther3";
			// 
			// btnOther2
			// 
			this.btnOther2.Location = new System.Drawing.Point(160, 8);
			this.btnOther2.Name = "btnOther2";
			// 
			// pn5
			// 
			this.pn5.Location = new System.Drawing.Point(8, 32);
			this.pn5.Name = "pn5";
			// 
			// pn4
			// 
			this.pn4.Location = new System.Drawing.Point(8, 32);
			this.pn4.Name = "pn4";
			// 
			// pn3
			// 
			this.pn3.Location = new System.Drawing.Point(8, 32);
			this.pn3.Name = "pn3";
			// 
			// pn2
			// 
			this.pn2.Location = new System.Drawing.Point(8, 32);
			this.pn2.Name = "pn2";
			// 
			// pn1
			// 
			this.pn1.Location = new System.Drawing.Point(8, 32);
			this.pn1.Name = "pn1";
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(664, 440);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.Visible = false;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 440);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Visible = false;
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Visible = false;
			// 
			// dg
			// 
			this.dg.Name = "dg";
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(64, 440);
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(8, 440);
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmSuperChild0Child1Child0
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 439);
			this.ControlBox = true;
			this.Name = "frmSuperChild0Child1Child0";
			this.Text = "子窗体0子窗体1子窗体0";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

	}
}
