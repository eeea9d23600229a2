/*
 * Lets the user pick one cost in one of two ways: double-click a row of a read-only grid bound to
 * the costs table, or click a leaf node of the tree built from the cost types and costs and then
 * press OK. Both paths write the chosen id and name to Assist.CostId and Assist.CostName and close
 * the form. When the three-argument constructor set dr, the id is also stored in its CostId
 * column. A tree click only fills txtTag and txtText, so it takes effect only when btnOk_Click
 * reads those boxes.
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
	/// 选择费用
	/// </summary>
	public class frmCostChoose : frmSuperChild6
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Held from the constructor until frmCostChoose_Load uses them to fill the grid and tree;
		/// nothing reads them earlier.
		/// </summary>
		private System.Data.DataTable costTypes = null;

		private System.Data.DataTable costs = null;

		public frmCostChoose(System.Data.DataTable iCostTypes,System.Data.DataTable iCosts)
		{
			InitializeComponent();

			costTypes = iCostTypes;
			costs = iCosts;
		}

		public frmCostChoose(System.Data.DataTable iCostTypes,System.Data.DataTable iCosts,System.Data.DataRow iDr)
		{
			InitializeComponent();

			costTypes = iCostTypes;
			costs = iCosts;
			// Only this constructor assigns dr, and both selection handlers test it against null
			// to decide whether to write the chosen id into it.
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
			ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gb
			// 
			this.gb.Name = "gb";
			// 
			// rb1
			// 
			this.rb1.Name = "rb1";
			// 
			// rb2
			// 
			this.rb2.Name = "rb2";
			// 
			// dg
			// 
			this.dg.CaptionText = "                     费用列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择费用");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// tv
			// 
			this.tv.Name = "tv";
			this.tt.SetToolTip(this.tv, "点击选定节点");
			this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
			// 
			// btnOk
			// 
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// txtText
			// 
			this.txtText.Name = "txtText";
			// 
			// lblText
			// 
			this.lblText.Name = "lblText";
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Name = "btnExpandAll";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// txtTag
			// 
			this.txtTag.Name = "txtTag";
			// 
			// lblTag
			// 
			this.lblTag.Name = "lblTag";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmCostChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.Name = "frmCostChoose";
			this.Text = "选择费用";
			this.Load += new System.EventHandler(this.frmCostChoose_Load);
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
			// The style takes effect only for a bound table named Costs; with any other table name
			// the grid shows its default columns and headers.
			dgts.MappingName="Costs";
			dgts.HeaderBackColor=System.Drawing.Color.FromArgb(225,243,255);

			System.Windows.Forms.DataGridTextBoxColumn dgtc0=new System.Windows.Forms.DataGridTextBoxColumn();
			dgtc0.HeaderText="费用编号";
			dgtc0.MappingName="CostId";
			dgtc0.Width=105;
			dgtc0.NullText="";
			dgtc0.Alignment=HorizontalAlignment.Left;
	
			System.Windows.Forms.DataGridTextBoxColumn dgtc2=new System.Windows.Forms.DataGridTextBoxColumn();
			dgtc2.HeaderText="费用名称";
			dgtc2.MappingName="CostName";
			dgtc2.Width=125;
			dgtc2.NullText="";
			dgtc2.Alignment=HorizontalAlignment.Left;

			// This order fixes the column indexes that dg_DoubleClick reads: index 0 is CostId and
			// index 1 is CostName, so reordering or inserting columns changes what gets picked.
			dgts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{dgtc0,dgtc2});
			
			dg.TableStyles.Add(dgts);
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
			// Any exception while reading the current row is swallowed by the empty catch, so the
			// form stays open and no message is shown.
			try{
				// Both branches set Assist the same way; the dr branch also copies the id into the
				// row's CostId column.
				if(dr==null){
					Assist.CostId=dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.CostName=dg[dg.CurrentCell.RowNumber,1].ToString();
				}else{
					dr["CostId"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.CostId=dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.CostName=dg[dg.CurrentCell.RowNumber,1].ToString();
				}
				this.Close();
			}catch(Exception){
			}
		}
		#endregion

		#region 函　　数：frmCostChoose_Load(object sender, System.EventArgs e)
		/// <summary>
		/// 窗体的载入事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCostChoose_Load(object sender, System.EventArgs e)
		{
			try{
				// The view wraps costs without a filter, so every cost row appears in the grid.
				System.Data.DataView dv=new System.Data.DataView(costs);
							
				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly=true;

				// Tree building runs after the grid is bound inside the same try, so a failure
				// here leaves the grid usable and only shows the error message.
				AddOtherTreeNodesId(tv,costTypes,"CostTypeName","CostTypeId",costs,"CostName","CostId",
					18,19,20);
				tv.ExpandAll();
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 函　　数：btnOk_Click(object sender, System.EventArgs e)
		/// <summary>
		/// btnOk_Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try{
				// Either box being non-empty is enough. For example, a filled txtTag with an empty
				// txtText still closes the form, leaving CostName empty. Both boxes stay empty
				// until a leaf node is clicked, which is why OK warns instead.
				if(txtTag.Text!=""||txtText.Text!="")
				{
					if(dr==null){
						Assist.CostId=txtTag.Text;
						Assist.CostName=txtText.Text;
					}else{
						dr["CostId"] = txtTag.Text;
						Assist.CostId=txtTag.Text;
						Assist.CostName=txtText.Text;
					}
					this.Close();
				}else{
					System.Windows.Forms.MessageBox.Show("请选择费用！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 函　　数：tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		/// <summary>
		/// 捕捉控件的MouseDown事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try{
				// GetNodeAt uses the click coordinates, so a click on empty tree space returns
				// null and leaves both boxes as they were.
				TreeNode tn=((TreeView)sender).GetNodeAt(e.X,e.Y);
				if(tn!=null){
					// Clearing first means a click on a branch node or on 其他 removes any earlier
					// choice, and a following OK then shows the warning.
					txtTag.Text="";
					txtText.Text="";
					// Only leaf nodes other than the one labelled 其他 are selectable as costs. A
					// leaf whose Tag is null throws at ToString and lands in the catch below.
					if(tn.Nodes.Count==0&&tn.Text!="其他"){
						txtTag.Text=tn.Tag.ToString();
						txtText.Text=tn.Text;
					}
				}
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,
					"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
