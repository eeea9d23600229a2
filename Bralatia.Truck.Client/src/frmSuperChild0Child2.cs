/*
 * Designer-built form based on frmSuperChild0 that relabels the four navigation buttons as first,
 * previous, next and last row, shows the query label and box, and widens the form to 790 pixels.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
    public class frmSuperChild0Child2 : frmSuperChild0
    {
        private System.ComponentModel.Container components = null;

        public frmSuperChild0Child2()
        {
            InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild0Child2));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.tbFrist.Text = "首行";
            this.tbFrist.ToolTipText = "第一行";
            this.tbPrevious.Text = "上行";
            this.tbPrevious.ToolTipText = "上一行";
            this.tbNext.Text = "下行";
            this.tbNext.ToolTipText = "下一行";
            this.tbLast.Text = "末行";
            this.tbLast.ToolTipText = "最后一行";
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Name = "lblNavigation";
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(790, 42);
            this.dg.Name = "dg";
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Visible = true;
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Visible = true;
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(0, 0);
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Name = "frmSuperChild0Child2";
            this.Text = "子窗体0子窗体2";
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
        }
    }
}
