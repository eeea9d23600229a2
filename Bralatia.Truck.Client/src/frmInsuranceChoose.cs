/*
 * Shows a read-only, filterable grid of insurance types from the table given to the constructor,
 * and records the one the user double-clicks. Load wraps that table in a DataView, adds the column
 * style and binds the grid. Each edit of the name box replaces the view's RowFilter. A
 * double-click copies the current row's first column into Business.Assist.InsuranceName and, when
 * a row was passed in, into that row's InsuranceName column, then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 选择保险险种。
	/// </summary>
	public class frmInsuranceChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtInsuranceName;
		private System.Windows.Forms.Label lblInsuranceName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Held only until Load wraps it in a DataView; nothing else reads it.
		/// </summary>
		private DataTable insurances = null;
		public frmInsuranceChoose(DataTable iInsurances)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			insurances = iInsurances;

		}

		/// <summary>
		/// Use this overload so that a double-click also writes the chosen name into the
		/// InsuranceName column of iDr.
		/// </summary>
		public frmInsuranceChoose(DataTable iInsurances,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			insurances = iInsurances;
			dr = iDr;

		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 代码已自动生成
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInsuranceChoose));
			this.txtInsuranceName = new System.Windows.Forms.TextBox();
			this.lblInsuranceName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtInsuranceName);
			this.gbQuery.Controls.Add(this.lblInsuranceName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblInsuranceName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtInsuranceName, 0);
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
			this.dg.CaptionText = "              保险险种列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择保险险种");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtInsuranceName
			// 
			this.txtInsuranceName.BackColor = System.Drawing.Color.White;
			this.txtInsuranceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceName.Location = new System.Drawing.Point(88, 16);
			this.txtInsuranceName.MaxLength = 50;
			this.txtInsuranceName.Name = "txtInsuranceName";
			this.txtInsuranceName.Size = new System.Drawing.Size(184, 21);
			this.txtInsuranceName.TabIndex = 64;
			this.txtInsuranceName.Text = "";
			this.txtInsuranceName.TextChanged += new System.EventHandler(this.txtInsuranceName_TextChanged);
			// 
			// lblInsuranceName
			// 
			this.lblInsuranceName.Location = new System.Drawing.Point(8, 19);
			this.lblInsuranceName.Name = "lblInsuranceName";
			this.lblInsuranceName.Size = new System.Drawing.Size(80, 16);
			this.lblInsuranceName.TabIndex = 63;
			this.lblInsuranceName.Text = "保险险种名称";
			// 
			// frmInsuranceChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmInsuranceChoose";
			this.Text = "选择保险险种";
			this.Load += new System.EventHandler(this.frmInsuranceChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		#region 保险险种 样式
		//构造DataGrid样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle stylInsurance = new DataGridTableStyle();
			// This style takes effect only when the bound table's name is Insurances; otherwise
			// the grid shows its default columns.
			stylInsurance.MappingName = "Insurances";
			stylInsurance.HeaderBackColor = Color.FromArgb(225,243,255);//DataGrid标题颜色
			DataGridTextBoxColumn colInsuranceName = new DataGridTextBoxColumn();
			colInsuranceName.HeaderText = "保险险种名称";
			colInsuranceName.MappingName = "InsuranceName";
			colInsuranceName.Width = 230;
			colInsuranceName.NullText = "";
			colInsuranceName.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			stylInsurance.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colInsuranceName});
			dg.TableStyles.Add(stylInsurance);
		}
		#endregion
		private void frmInsuranceChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv = new DataView(insurances);
				CreateStyles(this.dg);
				this.dg.DataSource = dv;
				dg.ReadOnly = true;
			}
			catch(Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(dr==null)
				{
					// With the style applied, column 0 is the only column, InsuranceName, so this
					// reads the name in the row that holds the current cell.
					Business.Assist.InsuranceName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				else
				{
					dr["InsuranceName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.InsuranceName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{

			}
		}

		private void txtInsuranceName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv is created in Load, so text typed before then filters nothing.
				if(dv!=null)
				{
					dv.RowFilter = GetRowFilterString("InsuranceName",this.txtInsuranceName.Text);
				}
			}
			catch(Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Clearing the box raises TextChanged, which rebuilds the filter from the empty
			// string.
			this.txtInsuranceName.Text = "";
		}

	}
}
