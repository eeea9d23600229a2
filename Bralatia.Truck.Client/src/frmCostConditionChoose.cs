/*
 * Lets the user pick a cost condition from a read-only grid bound to the given table, with a name
 * box that filters the grid while typing. Load builds the view in dv and binds it, and each text
 * change rewrites dv's RowFilter. The clear button empties the box, which re-filters through the
 * TextChanged handler. Double-clicking a row writes its name to Assist.CostConditionName and
 * closes the form; it also writes to dr's CostConditionName column when the two-argument
 * constructor set dr.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 选择收费情况
	/// </summary>
	public class frmCostConditionChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtCostConditionName;
		private System.Windows.Forms.Label lblCostConditionName;
		private System.ComponentModel.Container components = null;

		private System.Data.DataTable costConditions = null;

		public frmCostConditionChoose(System.Data.DataTable iCostConditions)
		{
			InitializeComponent();

			costConditions = iCostConditions;
		}

		public frmCostConditionChoose(System.Data.DataTable iCostConditions,System.Data.DataRow iDr)
		{
			InitializeComponent();

			costConditions = iCostConditions;
			// Only this constructor sets dr, which dg_DoubleClick tests to decide whether to write
			// the chosen name into it.
			dr = iDr;
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostConditionChoose));
			this.txtCostConditionName = new System.Windows.Forms.TextBox();
			this.lblCostConditionName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtCostConditionName);
			this.gbQuery.Controls.Add(this.lblCostConditionName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblCostConditionName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtCostConditionName, 0);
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
			this.dg.CaptionText = "              收费情况列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择收费情况");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtCostConditionName
			// 
			this.txtCostConditionName.BackColor = System.Drawing.Color.White;
			this.txtCostConditionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostConditionName.Location = new System.Drawing.Point(88, 16);
			this.txtCostConditionName.MaxLength = 50;
			this.txtCostConditionName.Name = "txtCostConditionName";
			this.txtCostConditionName.Size = new System.Drawing.Size(184, 21);
			this.txtCostConditionName.TabIndex = 54;
			this.txtCostConditionName.Text = "";
			this.txtCostConditionName.TextChanged += new System.EventHandler(this.txtCostConditionName_TextChanged);
			// 
			// lblCostConditionName
			// 
			this.lblCostConditionName.Location = new System.Drawing.Point(8, 19);
			this.lblCostConditionName.Name = "lblCostConditionName";
			this.lblCostConditionName.Size = new System.Drawing.Size(80, 16);
			this.lblCostConditionName.TabIndex = 53;
			this.lblCostConditionName.Text = "收费情况名称";
			// 
			// frmCostConditionChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmCostConditionChoose";
			this.Text = "选择收费情况";
			this.Load += new System.EventHandler(this.frmCostConditionChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 函　　数：CreateStyles(System.Windows.Forms.DataGrid dg)
		/// <summary>
		/// CreateStyles
		/// </summary>
		/// <param name="dg"></param>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			System.Windows.Forms.DataGridTableStyle dgts=new System.Windows.Forms.DataGridTableStyle();
			// Takes effect only when the bound table is named CostConditions; otherwise the grid
			// shows its default columns.
			dgts.MappingName="CostConditions";
			dgts.HeaderBackColor=System.Drawing.Color.FromArgb(225,243,255);
			
			System.Windows.Forms.DataGridTextBoxColumn dgtc0=new System.Windows.Forms.DataGridTextBoxColumn();
			dgtc0.HeaderText="收费情况名称";
			dgtc0.MappingName="CostConditionName";
			dgtc0.Width=170;
			dgtc0.NullText="";
			dgtc0.Alignment=HorizontalAlignment.Left;

			System.Windows.Forms.DataGridTextBoxColumn dgtc1=new System.Windows.Forms.DataGridTextBoxColumn();
			dgtc1.HeaderText="收费级别";
			dgtc1.MappingName="CostConditionGrade";
			dgtc1.Width=60;
			dgtc1.NullText="";
			dgtc1.Alignment=HorizontalAlignment.Left;

			// CostConditionName must stay first, because dg_DoubleClick reads column index 0 as
			// the name.
			dgts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{dgtc0,dgtc1});
			
			dg.TableStyles.Add(dgts);
		}
		#endregion

		#region 函　　数：frmCostConditionChoose_Load(object sender, System.EventArgs e)
		/// <summary>
		/// 窗体的载入事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCostConditionChoose_Load(object sender, System.EventArgs e)
		{
			try{
				// Stored in the shared dv rather than a local so that
				// txtCostConditionName_TextChanged later filters the same view the grid displays.
				dv=new System.Data.DataView(costConditions);
							
				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly=true;
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 函　　数：dg_DoubleClick(object sender, System.EventArgs e)
		/// <summary>
		/// dg_DoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try{
				// Only column 0 is read; the grade column is displayed but never returned.
				if(dr==null)
					Assist.CostConditionName=dg[dg.CurrentCell.RowNumber,0].ToString();
				else{
					dr["CostConditionName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.CostConditionName=dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 函　　数：txtCostConditionName_TextChanged(object sender, System.EventArgs e)
		/// <summary>
		/// txtCostConditionName_TextChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCostConditionName_TextChanged(object sender, System.EventArgs e)
		{
			try{
				// dv stays null until Load runs, so text changes before then are skipped instead
				// of filtering a missing view.
				if(dv!=null){
					// The filter acts on the view the grid is bound to, so the row numbers from
					// dg.CurrentCell refer to the filtered rows and a double-click picks the
					// visible row.
					dv.RowFilter=GetRowFilterString("CostConditionName",txtCostConditionName.Text);
				}
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 函　　数：btnQueryClear_Click(object sender, System.EventArgs e)
		/// <summary>
		/// btnQueryClear_Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting the text raises TextChanged only when the box was non-empty, and that
			// handler then re-filters for empty text; clicking with an already empty box changes
			// nothing.
			txtCostConditionName.Text="";
		}
		#endregion
	}
}
