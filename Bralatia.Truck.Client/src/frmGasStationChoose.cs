/*
 * Lets the user pick a gas station from a table the caller supplies, shown as a one-column
 * read-only grid that is filtered as the user types. On load the table is wrapped in a view and
 * bound to the grid, and each text change rebuilds the view's row filter. A double-click copies
 * the current row's name into Business.Assist.GasStationName, and also into the row given to the
 * second constructor if there is one, then closes the form.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	///加油站点选择操作主窗口
	/// </summary>
	public class frmGasStationChoose: frmSuperChild3Child0
	{
		/// <summary>
		/// 加油站点名称
		/// </summary>
		private System.Windows.Forms.TextBox txtGasStationName;
		/// <summary>
		/// 加油站点名称
		/// </summary>
		private System.Windows.Forms.Label lblGasStationName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read only when the form loads, so a constructor must set it before the form is shown.
		/// </summary>
		private DataTable gasStations=null;

		/// <summary>
		/// default ctor
		/// </summary>
		public frmGasStationChoose(DataTable iGasStations)
		{
			InitializeComponent();
			gasStations=iGasStations;
		}
		public frmGasStationChoose(DataTable iGasStations,DataRow iDr)
		{
			InitializeComponent();
			gasStations=iGasStations;
			// dr is inherited; when it is set, the double-click handler also writes the chosen
			// name into this row.
			dr=iDr;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGasStationChoose));
            this.txtGasStationName = new System.Windows.Forms.TextBox();
            this.lblGasStationName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.gbQuery.Controls.Add(this.txtGasStationName);
            this.gbQuery.Controls.Add(this.lblGasStationName);
            // 
            // gbQuery
            // 
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblGasStationName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtGasStationName, 0);
            this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
            // 
            // btnQueryClear
            // 
            this.btnQueryClear.Name = "btnQueryClear";
            this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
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
            this.dg.CaptionText = "              加油站点列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择加油站点");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtGasStationName
            // 
            this.txtGasStationName.BackColor = System.Drawing.Color.White;
            this.txtGasStationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGasStationName.Location = new System.Drawing.Point(88, 16);
            this.txtGasStationName.MaxLength = 50;
            this.txtGasStationName.Name = "txtGasStationName";
            this.txtGasStationName.Size = new System.Drawing.Size(184, 21);
            this.txtGasStationName.TabIndex = 62;
            this.txtGasStationName.Text = "";
            this.txtGasStationName.TextChanged += new System.EventHandler(this.txtGasStationName_TextChanged);
            // 
            // lblGasStationName
            // 
            this.lblGasStationName.Location = new System.Drawing.Point(8, 19);
            this.lblGasStationName.Name = "lblGasStationName";
            this.lblGasStationName.Size = new System.Drawing.Size(80, 16);
            this.lblGasStationName.TabIndex = 61;
            this.lblGasStationName.Text = "加油站点名称";
            // 
            // frmGasStationChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmGasStationChoose";
            this.Text = "选择加油站点";
            this.Load += new System.EventHandler(this.frmGasStationChoose_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
		#endregion
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgTableStyle = new DataGridTableStyle();
			// The style only applies when this matches the TableName of the bound table.
			dgTableStyle.MappingName = "GasStations";
			dgTableStyle.HeaderBackColor=Color.FromArgb(225,243,255);
			DataGridTextBoxColumn dgTextBoxColumn2 = new DataGridTextBoxColumn();
			dgTextBoxColumn2.HeaderText = "加油站点名称";
			dgTextBoxColumn2.MappingName = "GasStationName";
			dgTextBoxColumn2.Width = 230;
			dgTextBoxColumn2.NullText="";
			dgTextBoxColumn2.Alignment=HorizontalAlignment.Left;
			dgTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgTextBoxColumn2});
			dg.TableStyles.Add(dgTableStyle);
		}

		private void frmGasStationChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A view lets the text box filter the rows without changing the caller's table.
				dv=new DataView(gasStations);
				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly=true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			// Column 0 is the name column, the only one the style defines. Any exception, such as
			// reading the current cell of an empty grid, is swallowed and the form stays open.
			try
			{
				if(dr==null)
					Business.Assist.GasStationName=dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{
					dr["GasStationName"]=dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.GasStationName=dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				Close();
			}
			catch(Exception)
			{
			}
		}

		private void txtGasStationName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv stays null until load has run.
				if(dv!=null)
					dv.RowFilter=GetRowFilterString("GasStationName",this.txtGasStationName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				
			}
		}	
		
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Clearing the text raises TextChanged, which resets the filter.
			this.txtGasStationName.Text="";		
		}

	}
}
