/*
 * A form derived from frmSuperChild5 that adds no behaviour of its own. It moves and resizes the
 * inherited query and navigation boxes, the toolbar, the tree and the two panels, hides btnBasic
 * and btnOther, and loads the image list from resources.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Bralatia.Truck.Business;


namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSuperChild5Child0 的摘要说明。
	/// </summary>
	public class frmSuperChild5Child0 : Bralatia.Truck.Client.frmSuperChild5
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild5Child0()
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
			// Only an explicit Dispose releases the designer container; base.Dispose runs in both
			// cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild5Child0));
			this.txtQuery.Location = new System.Drawing.Point(272, 480);
			this.txtQuery.Name = "txtQuery";
			this.lblQuery.Location = new System.Drawing.Point(216, 483);
			this.lblQuery.Name = "lblQuery";
			this.txtNavigation.Location = new System.Drawing.Point(656, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(600, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			this.btnHidden.Name = "btnHidden";
			this.gbQuery.Name = "gbQuery";
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(192, 396);
			this.pn1.Location = new System.Drawing.Point(208, 104);
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(576, 368);
			this.btnBasic.Location = new System.Drawing.Point(216, 104);
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.Visible = false;
			this.btnOther.Location = new System.Drawing.Point(288, 104);
			this.btnOther.Name = "btnOther";
			this.btnOther.Visible = false;
			this.pn2.Location = new System.Drawing.Point(208, 128);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(576, 344);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmSuperChild5Child0
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmSuperChild5Child0";
			this.Text = "子窗体5子窗体0";

		}
		#endregion
	}
}
