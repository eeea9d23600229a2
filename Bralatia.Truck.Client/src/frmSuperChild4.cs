/*
 * Derives from frmSuper and adds no behavior: it only loads the inherited image list and sets its
 * size and caption.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Client
{
	public class frmSuperChild4 : Bralatia.Truck.Client.frmSuper
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild4()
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild4));
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilModernTransport.ImageStream")));
			// 
			// frmSuperChild4
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "frmSuperChild4";
			this.Text = "子窗体4";

		}
		#endregion
	}
}
