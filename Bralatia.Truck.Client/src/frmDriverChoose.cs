/*
 * Lets the user pick one driver from a DataTable the caller passes in, shown in the inherited grid
 * through a DataView. On load the form builds the view and a four-column grid style. As the two
 * text boxes change they narrow the view through RowFilter, and the clear button empties both.
 * Double-clicking a row copies its id and name into Assist, also writes the id into the caller's
 * DataRow when one was given, then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	//选择司机窗体
	public class frmDriverChoose : frmSuperChild3Child0
	{
        private System.Windows.Forms.TextBox txtDriverId;
        private System.Windows.Forms.Label lblDriverId;
        private System.Windows.Forms.TextBox txtDriverName;
        private System.Windows.Forms.Label lblDriverName;	
		private System.ComponentModel.Container components = null;

		private System.Data.DataTable drivers = null;  
		public frmDriverChoose(System.Data.DataTable iDrivers)
		{
			InitializeComponent(); 
			drivers = iDrivers;
		} 
		 
		/// <summary>
		/// Use this overload when the choice must be written back: dr receives the chosen DriverId
		/// on double-click.
		/// </summary>
		public frmDriverChoose(System.Data.DataTable iDrivers, DataRow iDr)
		{
			InitializeComponent(); 
			drivers = iDrivers;
			dr = iDr;
		}   

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverChoose));
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtDriverName);
			this.gbQuery.Controls.Add(this.txtDriverId);
			this.gbQuery.Controls.Add(this.lblDriverName);
			this.gbQuery.Controls.Add(this.lblDriverId);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(400, 48);
			this.gbQuery.Controls.SetChildIndex(this.lblDriverId, 0);
			this.gbQuery.Controls.SetChildIndex(this.lblDriverName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtDriverId, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtDriverName, 0);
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
			this.txtNavigation.Location = new System.Drawing.Point(456, 272);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(448, 216);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// dg
			// 
			this.dg.CaptionText = "                           司机列表";
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(400, 275);
			this.tt.SetToolTip(this.dg, "双击选择司机");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtDriverName
			// 
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(248, 16);
			this.txtDriverName.MaxLength = 50;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.Size = new System.Drawing.Size(128, 21);
			this.txtDriverName.TabIndex = 55;
			this.txtDriverName.Text = "";
			this.txtDriverName.TextChanged += new System.EventHandler(this.txtDriverName_TextChanged);
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 56;
			this.txtDriverId.Text = "";
			this.txtDriverId.TextChanged += new System.EventHandler(this.txtDriverId_TextChanged);
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(192, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.TabIndex = 54;
			this.lblDriverName.Text = "司机名称";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.TabIndex = 53;
			this.lblDriverId.Text = "司机编号";
			// 
			// frmDriverChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(410, 343);
			this.Name = "frmDriverChoose";
			this.Text = "选择司机";
			this.Load += new System.EventHandler(this.frmDriverChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		#endregion

		//弹出窗体使用的样式，一次性创建
		private void CreateStyles(DataGrid dg)
		{ 
			//创建表格样式
			DataGridTableStyle styles=new DataGridTableStyle(); 
			
			//指向数据源中的表
			styles.MappingName="Drivers";
            styles.HeaderBackColor = Color.FromArgb(225, 243, 255);

			//第一个表格样式列
			DataGridTextBoxColumn columns1=new DataGridTextBoxColumn();
			// Column order here fixes the grid column indexes, and dg_DoubleClick reads index 0 as
			// DriverId and 1 as DriverName. The style takes effect only when the bound table is
			// named Drivers, because the grid matches MappingName against the table name.
			columns1.HeaderText="司机编号";   //表格列标题
			columns1.MappingName="DriverId"; //数据源中的对应列
			columns1.Width=105; //表格列宽度
			columns1.NullText=""; //列为空时显示的内容
            columns1.Alignment = HorizontalAlignment.Left;  //Default any way HorizontalAlignment.Left:靠左对齐,Right:靠右对齐,Center居中对齐

			//第二个表格样式列
			DataGridTextBoxColumn columns2=new DataGridTextBoxColumn();
			columns2.HeaderText="司机姓名";
			columns2.MappingName="DriverName"; 
			columns2.Width=60;
			columns2.NullText=""; 
            columns2.Alignment = HorizontalAlignment.Left;  //Default any way HorizontalAlignment.Left:靠左对齐,Right:靠右对齐,Center居中对齐

			//第三个表格样式列
			DataGridTextBoxColumn columns3=new DataGridTextBoxColumn();  
			columns3.HeaderText="驾照号码";
			columns3.MappingName="DriverCard"; 
			columns3.Width=60;
			columns3.NullText=""; 
            columns3.Alignment = HorizontalAlignment.Left;  //Default any way HorizontalAlignment.Left:靠左对齐,Right:靠右对齐,Center居中对齐

			//第四个表格样式列
			DataGridTextBoxColumn columns4=new DataGridTextBoxColumn();  
			columns4.HeaderText="驾照类型"; 
            columns4.MappingName = "DriverCardTypeName"; 
			columns4.Width=60;
			columns4.NullText=""; 
            columns4.Alignment = HorizontalAlignment.Left;  //Default any way HorizontalAlignment.Left:靠左对齐,Right:靠右对齐,Center居中对齐
			
			//将表格样式列添加到表格样式中去
			styles.GridColumnStyles.AddRange(new DataGridColumnStyle[] { columns1,columns2,columns3,columns4}); 

			//将表格样式添加到 DataGrid 样式集合中
			dg.TableStyles.Add(styles);
		} 
		  
		private void frmDriverChoose_Load(object sender, System.EventArgs e)
		{
			try
			{ 
				dv = new DataView(drivers);

				//创建和添加DataGrid表格样式
				CreateStyles(dg); 									 
				// The grid is bound to the view rather than the table, so RowFilter changes from
				// the text boxes show without rebinding.
				dg.DataSource = dv;//数据源
				dg.ReadOnly = true;//表格只读 
			}
			catch(Exception Ex)
			{ 
				MessageBox.Show(Ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// With no DataRow the choice is returned only through Assist; otherwise the id is
				// also stored in dr. Values are taken by column index from the current cell's row.
				// Any exception here is dropped and the form stays open.
				if(dr==null)
				{
					Assist.DriverId = dg [dg.CurrentCell.RowNumber,0].ToString();
					Assist.DriverName = dg [dg.CurrentCell.RowNumber,1].ToString();
				}
				else
				{
					dr["DriverId"]=dg[dg.CurrentCell.RowNumber,0].ToString();
                    
					Assist.DriverId = dg [dg.CurrentCell.RowNumber,0].ToString();
					Assist.DriverName = dg [dg.CurrentCell.RowNumber,1].ToString();
				} 
				this.Close();
			}
			catch(Exception)
			{ 
			}
		}
		 

		/// <summary>
		/// Both handlers pass both fields to GetRowFilterString, so typing in one box keeps the
		/// other box's condition in the filter.
		/// </summary>
		private void txtDriverId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
					dv.RowFilter = GetRowFilterString("DriverId",txtDriverId.Text,"DriverName",txtDriverName.Text);
			}
			catch(Exception Ex)
			{ 
				MessageBox.Show(Ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void txtDriverName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
					dv.RowFilter = GetRowFilterString("DriverId",txtDriverId.Text,"DriverName",txtDriverName.Text);
			}
			catch(Exception Ex)
			{ 
				MessageBox.Show(Ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		 
		/// <summary>
		/// Each assignment raises its box's TextChanged handler, so the filter is rebuilt twice and
		/// ends with both fields empty.
		/// </summary>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			txtDriverId.Text="";
			txtDriverName.Text="";
		}
	} 
}
