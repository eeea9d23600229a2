/*
 * Lets the user pick one employee from a table shown in a filterable read-only grid. On load the
 * table is wrapped in a DataView and given a two-column style. Typing in either query box rebuilds
 * the view's row filter from both boxes. Double-clicking a row copies its id and name into
 * Assist.EmployeeIdChoose and EmployeeNameChoose, and into a caller-supplied row when the form got
 * one. The form then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 该类描述查询员工选择窗体类
	/// </summary>
	public class frmEmployeeChoose : frmSuperChild3Child0
	{
		/// <summary>
		/// 初始化员工视图对象
		/// </summary>
		public frmEmployeeChoose(DataTable iEmployees)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			// This constructor leaves dr null, so a double-click only sets the two Assist values;
			// the other constructor passes a row that also receives the chosen id.
			employees=iEmployees;
		}
		/// <summary>
		/// 重载的员工视图对象初始化
		/// </summary>
		public frmEmployeeChoose(DataTable iEmployees,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			employees=iEmployees;
			dr=iDr;
		}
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
		#region 成员区

		/// <summary>
		/// 成员区:查询
		/// </summary>
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label lblEmployeeName;
		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 成员变量，员工数据表。
		/// </summary>
		private DataTable employees=null;

		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeChoose));
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbQuery.Controls.Add(this.txtEmployeeName);
			this.gbQuery.Controls.Add(this.txtEmployeeId);
			this.gbQuery.Controls.Add(this.lblEmployeeName);
			this.gbQuery.Controls.Add(this.lblEmployeeId);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(400, 48);
			this.gbQuery.Controls.SetChildIndex(this.lblEmployeeId, 0);
			this.gbQuery.Controls.SetChildIndex(this.lblEmployeeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtEmployeeId, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtEmployeeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
			// 
			// btnQueryClear
			// 
			this.btnQueryClear.Location = new System.Drawing.Point(368, 16);
			this.btnQueryClear.Name = "btnQueryClear";
			this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
			this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(448, 264);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(456, 224);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// dg
			// 
			this.dg.CaptionText = "                           员工列表";
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(400, 275);
			this.tt.SetToolTip(this.dg, "双击选择员工");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName.Location = new System.Drawing.Point(248, 16);
			this.txtEmployeeName.MaxLength = 50;
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.Size = new System.Drawing.Size(128, 21);
			this.txtEmployeeName.TabIndex = 59;
			this.txtEmployeeName.Text = "";
			this.txtEmployeeName.TextChanged += new System.EventHandler(this.txtEmployeeName_TextChanged);
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.SystemColors.Window;
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(64, 16);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeId.TabIndex = 60;
			this.txtEmployeeId.Text = "";
			this.txtEmployeeId.TextChanged += new System.EventHandler(this.txtEmployeeId_TextChanged);
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.Location = new System.Drawing.Point(192, 19);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.TabIndex = 58;
			this.lblEmployeeName.Text = "员工名称";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.TabIndex = 57;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// frmEmployeeChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 343);
			this.Name = "frmEmployeeChoose";
			this.Text = "选择员工";
			this.Load += new System.EventHandler(this.frmEmployeeChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 方法区
		/// <summary>
		/// 方法区:创建表样式
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgts=new DataGridTableStyle();

			// The style applies only when the bound table is named Employees; otherwise the grid
			// falls back to its default columns, and the indexes 0 and 1 read on double-click
			// follow that order instead.
			dgts.MappingName="Employees";
			dgts.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn EmployeeId=new DataGridTextBoxColumn();
			
			EmployeeId.HeaderText="员工编号";
			EmployeeId.MappingName="EmployeeId";
			// Widths 105 and 230 add up to 335 of the grid's 400-pixel width.
			EmployeeId.Width=105;
			EmployeeId.NullText="";
			EmployeeId.Alignment=HorizontalAlignment.Left;
			
			DataGridTextBoxColumn EmployeeName=new DataGridTextBoxColumn();
			
			EmployeeName.HeaderText="员工姓名";
			EmployeeName.MappingName="EmployeeName";
			EmployeeName.Width=230;
			EmployeeName.NullText="";
			EmployeeName.Alignment=HorizontalAlignment.Left;

			
			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{EmployeeId,EmployeeName});
			
			dg.TableStyles.Add(dgts);
		}
		/// <summary>
		/// 方法区:窗口加载事件处理函数
		/// </summary>
		private void frmEmployeeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				//创建视图
				dv=new DataView(employees);
				CreateStyles(dg);
				
				dg.DataSource=dv;
				dg.ReadOnly=true;
				
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 方法区:员工编号文本框改变事件做滤行
		/// </summary>
		private void txtEmployeeId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv is created in the Load handler, so text changes before load are ignored; both
				// boxes build the same filter from both fields, so each keystroke filters by id
				// and name together.
				if(dv!=null)
				dv.RowFilter=GetRowFilterString("EmployeeId",this.txtEmployeeId.Text,"EmployeeName",this.txtEmployeeName.Text);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
		}
		/// <summary>
		/// 方法区:员工名称文本框改变事件做滤行
		/// </summary>
		private void txtEmployeeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
				dv.RowFilter=GetRowFilterString("EmployeeId",this.txtEmployeeId.Text,"EmployeeName",this.txtEmployeeName.Text);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// 方法区:清除查询框中信息
		/// </summary>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Each assignment raises its TextChanged handler, so the view is refiltered twice,
			// ending with a filter built from two empty values.
			this.txtEmployeeId.Text="";
			this.txtEmployeeName.Text="";
		}
		/// <summary>
		/// 方法区:选择员工并关闭窗口
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
                if (dr == null)
                {
                    // Column 0 is the id and column 1 the name of the current row under the
                    // Employees style; the values go into Assist and remain there after this form
                    // closes.
                    Assist.EmployeeIdChoose = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Assist.EmployeeNameChoose = dg[dg.CurrentCell.RowNumber, 1].ToString();
                }
                else
                {
                    // With a caller row, only its EmployeeId column is written; the name goes only
                    // to Assist.
                    dr["EmployeeId"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.EmployeeIdChoose = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Assist.EmployeeNameChoose = dg[dg.CurrentCell.RowNumber, 1].ToString();
                }
                // An exception anywhere above is swallowed before Close runs, so the form stays
                // open with no message.
                this.Close();
            }
			catch (Exception)
			{
			}	
		}
		#endregion
	}
}
