/*
 * Picker dialog that lists a caller-supplied credits DataTable in a read-only grid and narrows it
 * as the user types a name. Double-clicking a row writes that row's CreditName to the static
 * Assist.CreditName and, when the form was built with a DataRow, also into that row's CreditName
 * column, then closes the dialog. Nothing is fetched here: the table is only wrapped in a DataView
 * whose RowFilter the text box drives.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Business;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client
{
	public class frmCreditChoose : frmSuperChild3Child0
	{
		System.Windows.Forms.Label lblCreditName;
		private System.Windows.Forms.TextBox txtCreditName;
	
		private System.ComponentModel.Container components = null;
		private System.Data.DataTable credits = null;

		public frmCreditChoose(System.Data.DataTable iCredits)
		{
			InitializeComponent();
			credits = iCredits;
		}
		/// <summary>
		/// The extra row argument is the target that dg_DoubleClick fills in besides
		/// Assist.CreditName.
		/// </summary>
		public frmCreditChoose(System.Data.DataTable iCredits,DataRow iDr)
		{
			InitializeComponent();
			credits = iCredits;
			dr = iDr;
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCreditChoose));
			this.txtCreditName = new System.Windows.Forms.TextBox();
			this.lblCreditName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtCreditName);
			this.gbQuery.Controls.Add(this.lblCreditName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblCreditName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtCreditName, 0);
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
			this.dg.CaptionText = "              信誉情况列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择信誉情况");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtCreditName
			// 
			this.txtCreditName.BackColor = System.Drawing.Color.White;
			this.txtCreditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditName.Location = new System.Drawing.Point(88, 16);
			this.txtCreditName.MaxLength = 50;
			this.txtCreditName.Name = "txtCreditName";
			this.txtCreditName.Size = new System.Drawing.Size(184, 21);
			this.txtCreditName.TabIndex = 52;
			this.txtCreditName.Text = "";
			this.txtCreditName.TextChanged += new System.EventHandler(this.txtCreditName_TextChanged);
			// 
			// lblCreditName
			// 
			this.lblCreditName.Location = new System.Drawing.Point(8, 19);
			this.lblCreditName.Name = "lblCreditName";
			this.lblCreditName.Size = new System.Drawing.Size(80, 16);
			this.lblCreditName.TabIndex = 51;
			this.lblCreditName.Text = "信誉情况名称";
			// 
			// frmCreditChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmCreditChoose";
			this.Text = "选择信誉情况";
			this.Load += new System.EventHandler(this.frmCreditChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		/// <summary>
		/// MappingName must match the TableName of the passed table for these columns to apply.
		/// CreditName is placed first so that dg[row, 0] in dg_DoubleClick reads the name.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "Credits";
			ts1.HeaderBackColor =  Color.FromArgb(225, 243, 255);
			DataGridTextBoxColumn colCreditName = new DataGridTextBoxColumn();
			colCreditName.HeaderText = "信誉情况名称";
			colCreditName.MappingName = "CreditName";
			colCreditName.Width = 170;
			colCreditName.NullText = "";
			colCreditName.Alignment = HorizontalAlignment.Left;
			DataGridTextBoxColumn colCreditGrade = new DataGridTextBoxColumn();
			colCreditGrade.HeaderText = "信誉级别";
			colCreditGrade.MappingName = "CreditGrade";
			colCreditGrade.Width = 60;
			colCreditGrade.NullText = "";
			colCreditGrade.Alignment = HorizontalAlignment.Left;

			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colCreditName,
																		colCreditGrade});
			dg.TableStyles.Add(ts1);
		}

		private void frmCreditChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv = new DataView(credits);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (dr == null) Bralatia.Truck.Business.Assist.CreditName = dg[dg.CurrentCell.RowNumber,0].ToString();
				else 
				{
					dr["CreditName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Bralatia.Truck.Business.Assist.CreditName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{
			}
		}

		private void txtCreditName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv is null until load creates it, so TextChanged events raised before then are
				// ignored.
				if (dv != null) dv.RowFilter = GetRowFilterString("CreditName",txtCreditName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// When text was present, clearing it raises TextChanged, which resets the filter
			// through txtCreditName_TextChanged.
			txtCreditName.Text = "";
		}		
	}	
}
