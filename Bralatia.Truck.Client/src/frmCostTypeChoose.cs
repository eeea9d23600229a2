/*
 * Shows a caller-supplied cost-type table in a read-only grid, narrows it as the user types an id
 * or name, and on double-click returns the chosen row's id and name before closing. Load wraps the
 * table in a DataView, and both text boxes rebuild that view's RowFilter from the two boxes
 * together. The choice goes to Assist and, when a row was passed in, into that row too.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Bralatia.Truck.Business ;

namespace Bralatia.Truck.Client
{
	/// <summary>
	///		费用类别选择
	/// </summary>
	public class frmCostTypeChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtCostTypeId;
		private System.Windows.Forms.Label lblCostTypeId;
		private System.Windows.Forms.TextBox txtCostTypeName;
		private System.Windows.Forms.Label lblCostTypeName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 从主界面传递来的参数对象
		/// </summary>
		private System.Data.DataTable costTypes = null;
		/// <summary>
		/// dr is not assigned here, so this form is for callers with no target row.
		/// </summary>
		public frmCostTypeChoose(System.Data.DataTable iCostTypes)
		{
			InitializeComponent();
			costTypes=iCostTypes ;
		}
		/// <summary>
		/// iDr receives the chosen CostTypeId on double-click, and the caller sees the change
		/// through its own reference to the row.
		/// </summary>
		public frmCostTypeChoose(System.Data.DataTable iCostTypes, System.Data.DataRow iDr)
		{
			InitializeComponent();
			costTypes=iCostTypes ;
			dr =iDr;			
		}
	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostTypeChoose));
			this.txtCostTypeId = new System.Windows.Forms.TextBox();
			this.lblCostTypeId = new System.Windows.Forms.Label();
			this.txtCostTypeName = new System.Windows.Forms.TextBox();
			this.lblCostTypeName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtCostTypeId,
																				  this.lblCostTypeId,
																				  this.txtCostTypeName,
																				  this.lblCostTypeName});
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(392, 48);
			this.gbQuery.Controls.SetChildIndex(this.lblCostTypeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtCostTypeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
			this.gbQuery.Controls.SetChildIndex(this.lblCostTypeId, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtCostTypeId, 0);
			// 
			// btnQueryClear
			// 
			this.btnQueryClear.Location = new System.Drawing.Point(360, 16);
			this.btnQueryClear.Name = "btnQueryClear";
			this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
			this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(456, 312);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(448, 272);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// dg
			// 
			this.dg.CaptionText = "                      费用类别列表";
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(392, 275);
			this.tt.SetToolTip(this.dg, "双击选择费用类别");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtCostTypeName
			// 
			this.txtCostTypeName.BackColor = System.Drawing.Color.White;
			this.txtCostTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostTypeName.Location = new System.Drawing.Point(248, 16);
			this.txtCostTypeName.MaxLength = 50;
			this.txtCostTypeName.Name = "txtCostTypeName";
			this.txtCostTypeName.Size = new System.Drawing.Size(120, 21);
			this.txtCostTypeName.TabIndex = 56;
			this.txtCostTypeName.Text = "";
			this.txtCostTypeName.TextChanged += new System.EventHandler(this.txtCostTypeName_TextChanged);
			// 
			// lblCostTypeName
			// 
			this.lblCostTypeName.Location = new System.Drawing.Point(192, 19);
			this.lblCostTypeName.Name = "lblCostTypeName";
			this.lblCostTypeName.Size = new System.Drawing.Size(80, 16);
			this.lblCostTypeName.TabIndex = 55;
			this.lblCostTypeName.Text = "类别名称";
			// 
			// txtCostTypeId
			// 
			this.txtCostTypeId.BackColor = System.Drawing.Color.White;
			this.txtCostTypeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostTypeId.Location = new System.Drawing.Point(64, 16);
			this.txtCostTypeId.MaxLength = 51;
			this.txtCostTypeId.Name = "txtCostTypeId";
			this.txtCostTypeId.Size = new System.Drawing.Size(120, 21);
			this.txtCostTypeId.TabIndex = 58;
			this.txtCostTypeId.Text = "";
			this.txtCostTypeId.TextChanged += new System.EventHandler(this.txtCostTypeId_TextChanged);
			// 
			// lblCostTypeId
			// 
			this.lblCostTypeId.Location = new System.Drawing.Point(8, 19);
			this.lblCostTypeId.Name = "lblCostTypeId";
			this.lblCostTypeId.TabIndex = 59;
			this.lblCostTypeId.Text = "类别编号";
			// 
			// frmCostTypeChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(402, 343);
			this.Name = "frmCostTypeChoose";
			this.Text = "选择费用类别";
			this.Load += new System.EventHandler(this.frmCostTypeChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
	

		/// <summary>
		/// 产生单据样式
		/// </summary>
		/// <param name="dg"></param>
		private void CreateStyles(DataGrid dg)
		{
			//create a new DataGridTableStyle object
			DataGridTableStyle cmStyleUI=new DataGridTableStyle();
			// A DataGrid applies this style only when the bound list's name matches, so the source
			// table must be named CostTypes or the grid shows default columns.
			cmStyleUI.MappingName="CostTypes";
			cmStyleUI.HeaderBackColor =Color.FromArgb(225, 243, 255);
			//map grid columns to my dataset values
			
			//费用类别编号列
			DataGridTextBoxColumn cosTypeCol=new DataGridTextBoxColumn();
			cosTypeCol.HeaderText="费用类别编号";
			cosTypeCol.MappingName="CostTypeId";
			cosTypeCol.Width=105;
			cosTypeCol.NullText="";
			cosTypeCol.Alignment=HorizontalAlignment.Left;
			
			//费用类别名称列
			DataGridTextBoxColumn cosTypeNameCol=new DataGridTextBoxColumn();
			cosTypeNameCol.HeaderText="费用类别名称";
			cosTypeNameCol.MappingName="CostTypeName";
			cosTypeNameCol.Width=220;
			cosTypeNameCol.NullText="";
			cosTypeNameCol.Alignment=HorizontalAlignment.Left;


			// Order matters: id is column 0 and name column 1, the indexes dg_DoubleClick reads.
			cmStyleUI.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cosTypeCol,cosTypeNameCol});
			dg.TableStyles.Add(cmStyleUI);
			
		}

		/// <summary>
		/// 绑定传入的费用类别数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCostTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Filtering acts on this view, so the caller's table keeps all its rows.
				dv=new DataView(costTypes);
				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly =true;

			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// 双击选中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
					try
					{
						//在结果返回DataRow中设费用类别ID的值为DataGrid当前选中的费用类别ID
						if (dr==null)
						{
							// The row number indexes the filtered view, so it points at the row
							// the user sees.
							Assist.CostTypeId=dg[dg.CurrentCell.RowNumber,0].ToString();
							Assist.CostTypeName=dg[dg.CurrentCell.RowNumber ,1].ToString();
						}
						else
						{																									 
							// Only the id is written into the caller's row; the name goes to
							// Assist alone.
							dr["CostTypeId"]=dg[dg.CurrentCell.RowNumber,0].ToString();


							Assist.CostTypeId=dg[dg.CurrentCell.RowNumber,0].ToString();
							Assist.CostTypeName=dg[dg.CurrentCell.RowNumber ,1].ToString();
						}
						// Any exception above skips this, so the form stays open with nothing
						// returned.
						this.Close();
					}
					catch(System.Exception)
					{
					}
					
			
		}
		

		/// <summary>
		/// 按费用类别编号过滤
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCostTypeId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skips filtering until Load has created dv; both boxes go into the filter, so
				// typing in one keeps the other's condition.
				if(dv!=null)
					dv.RowFilter=GetRowFilterString("CostTypeId",txtCostTypeId.Text,"CostTypeName",txtCostTypeName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 按费用类别名称过滤
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCostTypeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
					dv.RowFilter=GetRowFilterString("CostTypeId",txtCostTypeId.Text,"CostTypeName",txtCostTypeName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 清除查询条件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Each assignment raises its TextChanged handler, so the view is filtered twice and
			// ends with no conditions.
			this.txtCostTypeId.Text="";
			this.txtCostTypeName.Text="";
		}

	}
}
