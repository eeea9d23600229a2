/*
 * Lets the user pick a department from a caller-supplied table, shown both as a read-only grid and
 * as a tree. The pick comes either from double-clicking a grid row or from pressing OK with the
 * values in txtTag and txtText. Either way the chosen id and name go into the static
 * Assist.DepartmentId and Assist.DepartmentName. When a row was passed in, its DepartmentId column
 * is also set, and the form then closes.
 */
namespace Bralatia.Truck.Client 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// frmDepartmentChoose 的摘要说明。
	/// </summary>
	public class frmDepartmentChoose : Bralatia.Truck.Client.frmSuperChild6
	{
		private System.ComponentModel.Container components = null;
		#region 属性

		/// <summary>
		/// Source table for both views; it must hold DepartmentId, DepartmentName and
		/// DepartmentParentId columns.
		/// </summary>
		private System.Data.DataTable departments = null;
		public frmDepartmentChoose(System.Data.DataTable iDepartments)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			departments = iDepartments;
		}
		/// <summary>
		/// The row passed here becomes the inherited dr, which receives the chosen DepartmentId.
		/// </summary>
		public frmDepartmentChoose(System.Data.DataTable iDepartments, System.Data.DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			departments = iDepartments;
			dr = iDr;
		}
		
		
		#endregion
		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDepartmentChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gb.Name = "gb";
			this.rb1.Name = "rb1";
			this.rb2.Name = "rb2";
			this.dg.CaptionText = "                     部门列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择部门");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.pn.Name = "pn";
			this.tv.ImageIndex = -1;
			this.tv.ImageList = null;
			this.tv.Name = "tv";
			this.tv.SelectedImageIndex = -1;
			this.tt.SetToolTip(this.tv, "点击选定节点");
			this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.txtText.Name = "txtText";
			this.lblText.Name = "lblText";
			this.btnExpandAll.Name = "btnExpandAll";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			this.btnCancel.Name = "btnCancel";
			this.txtTag.Name = "txtTag";
			this.lblTag.Name = "lblTag";
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.Name = "frmDepartmentChoose";
			this.Text = "选择部门";
			this.Load += new System.EventHandler(this.frmDepartmentChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		/// <summary>
		/// Column order matters: DepartmentId is column 0 and DepartmentName is column 1, and
		/// dg_DoubleClick reads cells by those indexes. The style only applies if the bound table's
		/// name matches "Departments".
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myTableStyle=new DataGridTableStyle();
			myTableStyle.MappingName="Departments";
			myTableStyle.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn col1=new DataGridTextBoxColumn();
			col1.HeaderText="部门编号";
			col1.MappingName="DepartmentId";
			col1.Width=105;
			col1.NullText="";
			col1.Alignment=HorizontalAlignment.Left;
			
			DataGridTextBoxColumn col2=new DataGridTextBoxColumn();
			col2.HeaderText="部门名称";
			col2.MappingName="DepartmentName";
			col2.Width=130;
			col2.NullText="";
			col2.Alignment=HorizontalAlignment.Left;
			
			myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {col1,col2});

			dg.TableStyles.Add(myTableStyle);
		}
		
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (dr==null)
				{
					// Reads the current row by column index, so it follows the grid's current sort
					// order rather than the table's order.
					Bralatia.Truck.Business.Assist.DepartmentId=dg[dg.CurrentCell.RowNumber,0].ToString();
					Bralatia.Truck.Business.Assist.DepartmentName=dg[dg.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					dr["DepartmentId"]=dg[dg.CurrentCell.RowNumber,0].ToString();
					Bralatia.Truck.Business.Assist.DepartmentId=dg[dg.CurrentCell.RowNumber,0].ToString();
					Bralatia.Truck.Business.Assist.DepartmentName=dg[dg.CurrentCell.RowNumber,1].ToString();
				}
				this.Close();
			}
			catch(System.Exception)
			{}
		}

		private void frmDepartmentChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView myDataView=new DataView(departments);
				CreateStyles(this.dg);
				this.dg.DataSource=myDataView;
				this.dg.ReadOnly=true;

				// Rows whose DepartmentParentId is "-1" become root nodes, and each other row
				// nests under its parent's DepartmentId.
				AddTreeNodesUnlimited(tv,null,departments,"DepartmentName","DepartmentId","DepartmentParentId","-1");
				tv.ExpandAll();
			}
			catch(System.Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only one box needs a value, so a tag of "12" with empty text is still accepted.
				if (txtTag.Text!="" || txtText.Text!="")
				{
					if (dr==null)
					{
						Bralatia.Truck.Business.Assist.DepartmentId=txtTag.Text;
						Bralatia.Truck.Business.Assist.DepartmentName=txtText.Text;
					}
					else
					{
						// Only the id is written into the row; the name goes to Assist alone.
						dr["DepartmentId"]=txtTag.Text;
						Bralatia.Truck.Business.Assist.DepartmentId=txtTag.Text;
						Bralatia.Truck.Business.Assist.DepartmentName=txtText.Text;
					}
					this.Close();
				}
				else
					MessageBox.Show("请选择部门！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}
			catch(System.Exception err)
			{
				MessageBox.Show(err.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		
	}
}
