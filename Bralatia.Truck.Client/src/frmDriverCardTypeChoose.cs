/*
 * Modal pick list of driver card types taken from a DataTable the caller supplies. Load wraps the
 * table in the inherited view dv and shows only the name column, read-only. Typing in the name box
 * refilters that view, and the clear button empties it. Double-clicking a row writes its name into
 * the static Assist.DriverCardTypeName, also into the caller's row when one was passed, and then
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;				

namespace Bralatia.Truck.Client
{
	public class frmDriverCardTypeChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtDriverCardTypeName;
        private Label lblDriverCardTypeName;
		private System.ComponentModel.Container components = null;

		private DataTable driverCardTypes = null;

		public frmDriverCardTypeChoose(DataTable iDriverCardTypes)
		{
			InitializeComponent();
			driverCardTypes = iDriverCardTypes;
		}
		/// <summary>
		/// This overload also takes a row whose DriverCardTypeName column receives the chosen name.
		/// </summary>
		public frmDriverCardTypeChoose(DataTable iDriverCardTypes,DataRow iDr)
		{
			InitializeComponent();
			driverCardTypes = iDriverCardTypes;
			dr = iDr;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverCardTypeChoose));
            this.txtDriverCardTypeName = new System.Windows.Forms.TextBox();
            this.lblDriverCardTypeName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.gbQuery.Controls.Add(this.txtDriverCardTypeName);
            this.gbQuery.Controls.Add(this.lblDriverCardTypeName);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblDriverCardTypeName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtDriverCardTypeName, 0);
            this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
            this.btnQueryClear.Name = "btnQueryClear";
            this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
            this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Name = "lblNavigation";
            this.dg.CaptionText = "              驾照类型列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择驾照类型");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtDriverCardTypeName
            // 
            this.txtDriverCardTypeName.BackColor = System.Drawing.Color.White;
            this.txtDriverCardTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverCardTypeName.Location = new System.Drawing.Point(88, 16);
            this.txtDriverCardTypeName.MaxLength = 50;
            this.txtDriverCardTypeName.Name = "txtDriverCardTypeName";
            this.txtDriverCardTypeName.Size = new System.Drawing.Size(184, 21);
            this.txtDriverCardTypeName.TabIndex = 60;
            this.txtDriverCardTypeName.Text = "";
            this.txtDriverCardTypeName.TextChanged += new System.EventHandler(this.txtDriverCardTypeName_TextChanged);
            // 
            // lblDriverCardTypeName
            // 
            this.lblDriverCardTypeName.Location = new System.Drawing.Point(8, 19);
            this.lblDriverCardTypeName.Name = "lblDriverCardTypeName";
            this.lblDriverCardTypeName.Size = new System.Drawing.Size(80, 16);
            this.lblDriverCardTypeName.TabIndex = 59;
            this.lblDriverCardTypeName.Text = "驾照类型名称";
            // 
            // frmDriverCardTypeChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmDriverCardTypeChoose";
            this.Text = "选择驾照类型";
            this.Load += new System.EventHandler(this.frmDriverCardTypeChoose_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }

		#region 创建DataGrid按钮样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dsTable = new DataGridTableStyle();
			// Must match the table's name for this single-column style to take effect.
			dsTable.MappingName="DriverCardTypes";
			dsTable.HeaderBackColor = Color.FromArgb(225,243,255);
	
			DataGridTextBoxColumn dsDriverCardTypeName= new DataGridTextBoxColumn();
			dsDriverCardTypeName.HeaderText ="驾照类型名称";
			dsDriverCardTypeName.MappingName ="DriverCardTypeName";
			dsDriverCardTypeName.Width =230;
			dsDriverCardTypeName.NullText = "";
			dsDriverCardTypeName.Alignment = HorizontalAlignment.Left;

			dsTable.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dsDriverCardTypeName});
			dg.TableStyles.Add(dsTable);
		}
		#endregion	
		private void frmDriverCardTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv= new DataView(driverCardTypes);
				CreateStyles(dg);
				dg.DataSource=dv;
                // Read-only because the grid only selects a value; it never edits the caller's
                // table.
                dg.ReadOnly = true;
			}
			catch( Exception ex )
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
                // Without a passed row, the choice is returned only through the static
                // Assist.DriverCardTypeName; column 0 is the only styled column, the name.
                if (dr == null)
				    Bralatia.Truck.Business.Assist.DriverCardTypeName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                else
                {
                    dr["DriverCardTypeName"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Bralatia.Truck.Business.Assist.DriverCardTypeName = dg[dg.CurrentCell.RowNumber, 0].ToString();                    
                }
				// If reading the cell throws, the empty catch skips this Close and the form stays
				// open with no message.
				this.Close();
            }
            catch (Exception)
            {
            }
		}

		private void txtDriverCardTypeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv is set in Load, so a text change raised before Load ends leaves the view
				// unfiltered.
				if (dv!=null)	
					dv.RowFilter = GetRowFilterString("DriverCardTypeName",txtDriverCardTypeName.Text);
			}
			catch( Exception ex )
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting the text raises TextChanged, which rebuilds the row filter from the emptied
			// box.
			txtDriverCardTypeName.Text = "";
		}
	}
}
