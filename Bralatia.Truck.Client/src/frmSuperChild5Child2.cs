/*
 * Adds a single-select list at the left of the inherited form. Clicking a row copies that row's
 * text into the inherited query text box, and any failure is shown in an error box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Hides the inherited tree and the basic and other buttons, and moves pn1 right of the list.
	/// </summary>
	public class frmSuperChild5Child2 : Bralatia.Truck.Client.frmSuperChild5
	{
        #region 设计器变量

        /// <summary>
        /// Sits at x 8 with width 192, so it ends at x 200. pn1, moved to x 208, starts 8 pixels to
        /// its right.
        /// </summary>
        protected System.Windows.Forms.ListView lv;

        private System.ComponentModel.Container components = null;

		public frmSuperChild5Child2()
		{
			InitializeComponent();
		}
		
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild5Child2));
            this.lv = new System.Windows.Forms.ListView();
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
            this.tv.Visible = false;
            // 
            // pn1
            // 
            this.pn1.Location = new System.Drawing.Point(208, 104);
            this.pn1.Name = "pn1";
            this.pn1.Size = new System.Drawing.Size(576, 368);
            // 
            // btnBasic
            // 
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.Visible = false;
            // 
            // btnOther
            // 
            this.btnOther.Name = "btnOther";
            this.btnOther.Visible = false;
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
            // frmSuperChild5Child2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lv});
            this.Name = "frmSuperChild5Child2";
            this.Text = "子窗体5子窗体2";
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
            this.Controls.SetChildIndex(this.lv, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region 事件

        /// <summary>
        /// Virtual so subclasses can change what a row click does.
        /// </summary>
        protected virtual void lv_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Casts sender rather than using the field, so a subclass that wires this handler
                // to another ListView copies from that list instead.
                ListView lv = (ListView)sender;
                // Assumes one selected item. MultiSelect is off, and a click that leaves nothing
                // selected throws here. The catch then reports it.
                this.txtQuery.Text = lv.SelectedItems[0].Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show (ex .Message , "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }


        #endregion
	}
}
