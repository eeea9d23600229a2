/*
 * Shows a pick list of diplomas from a table the caller passes in, and narrows it by name as the
 * user types. Load wraps the table in a DataView, styles the grid and binds it. TextChanged sets
 * the view's RowFilter from the typed text. A double-click takes the DiplomaName of the current
 * row and stores it in Business.Assist.DiplomaName. If the caller also passed a row, the name goes
 * into that row too, and the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	public class frmDiplomaChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtDiplomaName;
        private System.Windows.Forms.Label lblDiplomaName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The caller's table is read only through the DataView built in Load, so filtering hides
		/// rows from the grid but never removes them from the table.
		/// </summary>
		private DataTable diplomas = null;

		public frmDiplomaChoose(DataTable iDiplomas)
		{
			InitializeComponent();
            diplomas = iDiplomas;
		}
		/// <summary>
		/// Use this overload when the chosen name must also be written into an existing row; that
		/// row is kept in dr and filled in by dg_DoubleClick.
		/// </summary>
		public frmDiplomaChoose(DataTable iDiplomas, DataRow iDr)
		{
			InitializeComponent();

            diplomas = iDiplomas;
			dr = iDr;
		}


		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
             System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDiplomaChoose));
             this.txtDiplomaName = new System.Windows.Forms.TextBox();
             this.lblDiplomaName = new System.Windows.Forms.Label();
             this.gbQuery.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
             // 
             // gbQuery
             // 
             this.gbQuery.Controls.Add(this.txtDiplomaName);
             this.gbQuery.Controls.Add(this.lblDiplomaName);
             this.gbQuery.Name = "gbQuery";
             this.gbQuery.Controls.SetChildIndex(this.lblDiplomaName, 0);
             this.gbQuery.Controls.SetChildIndex(this.txtDiplomaName, 0);
             this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
             // 
             // btnQueryClear
             // 
             this.btnQueryClear.Name = "btnQueryClear";
             tt.SetToolTip(this.btnQueryClear, "清除查询条件");
             this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
             // 
             // txtNavigation
             // 
             this.txtNavigation.Name = "txtNavigation";
             // 
             // lblNavigation
             // 
             this.lblNavigation.Name = "lblNavigation";
             // 
             // dg
             // 
             this.dg.CaptionText = "                 学历列表";
             this.dg.Name = "dg";
             tt.SetToolTip(this.dg, "双击选择学历");
             this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);


             this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
             // txtDiplomaName
             // 
 			this.txtDiplomaName.BackColor = System.Drawing.Color.White;
			this.txtDiplomaName.BorderStyle = BorderStyle.FixedSingle;
			this.txtDiplomaName.Location = new System.Drawing.Point( 64, 16 );
			this.txtDiplomaName.MaxLength = 50;
			this.txtDiplomaName.Name = "txtDiplomaName";
			this.txtDiplomaName.Size = new System.Drawing.Size( 208, 21 );
			this.txtDiplomaName.TabIndex = 54;
			this.txtDiplomaName.Text = "";
			this.txtDiplomaName.TextChanged += new System.EventHandler(this.txtDiplomaName_TextChanged);
			// 
			// lblDiplomaName
			// 
			this.lblDiplomaName.Location = new System.Drawing.Point( 8, 19 );
			this.lblDiplomaName.Name = "lblDiplomaName";
			this.lblDiplomaName.Size = new System.Drawing.Size( 80, 16 );
			this.lblDiplomaName.TabIndex = 53;
			this.lblDiplomaName.Text = "学历名称";
			// 
			// frmDiplomaChoose
             // 
    		 this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
             this.ClientSize = new System.Drawing.Size(306, 343);
             this.Name = "frmDiplomaChoose";
             this.Text = "选择学历";
             this.Load += new System.EventHandler(this.frmDiplomaChoose_Load);
             this.gbQuery.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle style = new DataGridTableStyle();
			// MappingName must equal the bound table's TableName, so the caller's table has to be
			// named Diplomas; otherwise these two columns are not applied and the grid shows the
			// table's own columns.
			style.MappingName = "Diplomas";
			style.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255); 

			DataGridTextBoxColumn	 column1 = new DataGridTextBoxColumn();
			column1.HeaderText   = "学历名称";
			column1.MappingName  = "DiplomaName";
			column1.Width        = 170;
			column1.NullText	 = "";
 			column1.Alignment    = HorizontalAlignment.Left;

			DataGridTextBoxColumn	 column2 = new DataGridTextBoxColumn();
			column2.HeaderText   = "学历级别";
			column2.MappingName  = "DiplomaGrade";
			column2.Width        = 60;
			column2.NullText	 = "";
 			column2.Alignment    = HorizontalAlignment.Left;

			style.GridColumnStyles.AddRange( new DataGridColumnStyle[] { column1, column2 } );
			dg.TableStyles.Add( style );
		}
        private void frmDiplomaChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The view must exist before any filtering can happen; the grid is made read-only,
                // so it only serves for picking.
                dv = new DataView(diplomas);
                CreateStyles(dg);
                dg.DataSource = dv;
                dg.ReadOnly = true;
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void dg_DoubleClick(object sender, System.EventArgs e)
        { 
            try
            {
                 // Column 0 of the styled grid is DiplomaName, so double-clicking the third
                 // visible row reads dg[2,0]. Without a supplied row, only
                 // Business.Assist.DiplomaName is set; with one, the row's DiplomaName column
                 // receives the same text first.
                 if (dr == null)
                      Business.Assist.DiplomaName =dg[dg.CurrentCell.RowNumber, 0].ToString(); 
				  else
                 {
 					  dr["DiplomaName"]= dg[dg.CurrentCell.RowNumber, 0].ToString();       

                      Business.Assist.DiplomaName =dg[dg.CurrentCell.RowNumber, 0].ToString(); 
				  }

 				  this.Close();
		        }
            catch (System.Exception)
            {
               // Any exception, such as having no current cell, is ignored, and the dialog stays
               // open.
               ;
            }
		}

		private void txtDiplomaName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                // dv is only assigned in Load, so a text change before that is skipped rather than
                // throwing.
                if (dv != null)
                 dv.RowFilter = GetRowFilterString("DiplomaName", txtDiplomaName.Text);
  		 	}
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        private void btnQueryClear_Click(object sender, EventArgs e)
        {
            // Emptying the box raises TextChanged, which rebuilds the row filter from the empty
            // text.
            txtDiplomaName.Text = "";
        }

    }
}
