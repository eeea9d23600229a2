/*
 * Lists insurance companies from the table given to the constructor in a read-only grid that
 * narrows as the user types a name, and records the company the user double-clicks. Load builds a
 * DataView over the table, adds a one-column style and binds the grid to the view. The TextChanged
 * handler resets that view's RowFilter from the name box. A double-click copies the first column
 * of the current row into Business.Assist.InsuranceCompanyName and, if a row was supplied, into
 * its InsuranceCompanyName column, then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 选择保险公司。
	/// </summary>
	public class frmInsuranceCompanyChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtInsuranceCompanyName;
		private System.Windows.Forms.Label lblInsuranceCompanyName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stored by both constructors and read only in Load to build the DataView.
		/// </summary>
		private DataTable insuranceCompanys = null;
		public frmInsuranceCompanyChoose(DataTable iInsuranceCompanys)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			insuranceCompanys = iInsuranceCompanys;

		}

		/// <summary>
		/// With this overload, the double-click handler also writes the selected company name into
		/// the InsuranceCompanyName column of iDr.
		/// </summary>
		public frmInsuranceCompanyChoose(DataTable iInsuranceCompanys,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			insuranceCompanys = iInsuranceCompanys;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInsuranceCompanyChoose));
			this.txtInsuranceCompanyName = new System.Windows.Forms.TextBox();
			this.lblInsuranceCompanyName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtInsuranceCompanyName);
			this.gbQuery.Controls.Add(this.lblInsuranceCompanyName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblInsuranceCompanyName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtInsuranceCompanyName, 0);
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
			this.dg.CaptionText = "              保险公司列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择保险公司");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtInsuranceCompanyName
			// 
			this.txtInsuranceCompanyName.BackColor = System.Drawing.Color.White;
			this.txtInsuranceCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInsuranceCompanyName.Location = new System.Drawing.Point(88, 16);
			this.txtInsuranceCompanyName.MaxLength = 50;
			this.txtInsuranceCompanyName.Name = "txtInsuranceCompanyName";
			this.txtInsuranceCompanyName.Size = new System.Drawing.Size(184, 21);
			this.txtInsuranceCompanyName.TabIndex = 66;
			this.txtInsuranceCompanyName.Text = "";
			this.txtInsuranceCompanyName.TextChanged += new System.EventHandler(this.txtInsuranceCompanyName_TextChanged);
			// 
			// lblInsuranceCompanyName
			// 
			this.lblInsuranceCompanyName.Location = new System.Drawing.Point(8, 19);
			this.lblInsuranceCompanyName.Name = "lblInsuranceCompanyName";
			this.lblInsuranceCompanyName.Size = new System.Drawing.Size(80, 16);
			this.lblInsuranceCompanyName.TabIndex = 65;
			this.lblInsuranceCompanyName.Text = "保险公司名称";
			// 
			// frmInsuranceCompanyChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmInsuranceCompanyChoose";
			this.Text = "选择保险公司";
			this.Load += new System.EventHandler(this.frmInsuranceCompanyChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		#region 保险公司 样式
		//构造DataGrid样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle stylInsuranceCompany = new DataGridTableStyle();
			// The style applies only if the bound table is named InsuranceCompanys; any other name
			// leaves the grid with its default columns.
			stylInsuranceCompany.MappingName = "InsuranceCompanys";
			stylInsuranceCompany.HeaderBackColor = Color.FromArgb(225,243,255);//DataGrid标题颜色
			DataGridTextBoxColumn colInsuranceCompanyName = new DataGridTextBoxColumn();
			colInsuranceCompanyName.HeaderText = "保险公司名称";
			colInsuranceCompanyName.MappingName = "InsuranceCompanyName";
			colInsuranceCompanyName.Width = 230;
			colInsuranceCompanyName.NullText = "";
			colInsuranceCompanyName.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			stylInsuranceCompany.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colInsuranceCompanyName});
			dg.TableStyles.Add(stylInsuranceCompany);
		}
		#endregion
		private void frmInsuranceCompanyChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv = new DataView(insuranceCompanys);
				CreateStyles(this.dg);
				this.dg.DataSource = dv;
				// Cells cannot be edited through the grid, so the user can only pick rows by
				// double-clicking.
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
					// Without a row, the choice reaches callers only through
					// Business.Assist.InsuranceCompanyName.
					Business.Assist.InsuranceCompanyName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				else
				{
					// The column 0 read here is InsuranceCompanyName, the single column the style
					// defines.
					dr["InsuranceCompanyName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.InsuranceCompanyName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{

			}
		}

		private void txtInsuranceCompanyName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Before Load runs dv has not been created, so edits then are ignored.
				if(dv!=null)
				{
					dv.RowFilter = GetRowFilterString("InsuranceCompanyName",this.txtInsuranceCompanyName.Text);
				}
			}
			catch(Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting an empty Text raises TextChanged, so the filter is recomputed for empty
			// input.
			this.txtInsuranceCompanyName.Text = "";
		}

	}
}
