/*
 * Lets the user pick a truck by plate number. The caller passes in a table of trucks and,
 * optionally, a data row to fill in. On load, the table is wrapped in a DataView and shown
 * read-only in the grid with one plate column. Typing in the plate box narrows that view through a
 * row filter. Double-clicking a grid row copies the plate from its first column into
 * Assist.TruckId (and into the row, when one was given) and then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	public class frmTruckChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.ComponentModel.Container components = null;

		#region 数据对象
		/// <summary>
		/// This is the caller's table, which the load handler wraps in a DataView. Setting a row
		/// filter on that view hides rows in the grid but does not remove them from this table.
		/// </summary>
		private DataTable trucks = null;
		#endregion 数据对象

		public frmTruckChoose(DataTable iTrucks)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			trucks = iTrucks;
		}

		/// <summary>
		/// 构造函数，初始化并设置数据行
		/// </summary>
		public frmTruckChoose(DataTable iTrucks,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			trucks = iTrucks;
			// When a row is supplied, the double-click handler writes the chosen plate into this
			// row's TruckId column as well as into Assist.
			dr = iDr;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckChoose));
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtTruckId);
			this.gbQuery.Controls.Add(this.lblTruckId);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblTruckId, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtTruckId, 0);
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
			this.dg.CaptionText = "                 车辆列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择车辆");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.White;
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckId.MaxLength = 50;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.Size = new System.Drawing.Size(208, 21);
			this.txtTruckId.TabIndex = 64;
			this.txtTruckId.Text = "";
			this.txtTruckId.TextChanged += new System.EventHandler(this.txtTruckId_TextChanged);
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(80, 16);
			this.lblTruckId.TabIndex = 63;
			this.lblTruckId.Text = "车牌号码";
			// 
			// frmTruckChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmTruckChoose";
			this.Text = "选择车辆";
			this.Load += new System.EventHandler(this.frmTruckChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		/// <summary>
		/// 创建DataGrid表格样式为下拉框表格
		/// </summary>
		/// <param name="dg">下拉框DataGrid</param>
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle myGridStyle = new DataGridTableStyle();
			// The grid uses this style only when the bound table is named Trucks. Under any other
			// name, the caller's table is shown with default columns.
			myGridStyle.MappingName = "Trucks";
			myGridStyle.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn textColumn;
			textColumn = new DataGridTextBoxColumn();	
			textColumn.HeaderText = "车牌号码";
			textColumn.MappingName = "TruckId";
			textColumn.Width = 230;
			textColumn.NullText = "";
			textColumn.Alignment = HorizontalAlignment.Left;
			myGridStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{textColumn});
			dg.TableStyles.Add(myGridStyle);
		}

		/// <summary>
		/// 窗体装载事件响应过程
		/// </summary>
		private void frmTruckChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// dv is assigned here, so text changes made before Load find it null and are
				// skipped by the TextChanged check.
				dv = new DataView(trucks);
				// 创建下拉框表格的样式
				CreateStyles(dg);
				// 给下拉框表格装载数据
				dg.DataSource = dv;
				dg.ReadOnly = true;
				
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 设置Assist中的车牌号码，然后关闭下拉框窗口
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// 设置车牌号码
				if(dr==null)
				{
                    // Column 0 of the current row holds the plate, the only styled column. The
                    // grid indexes the filtered view, so the value is the row the user sees.
                    Assist.TruckId = dg[dg.CurrentCell.RowNumber, 0].ToString();
				}
				else
				{
					dr["TruckId"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.TruckId = dg[dg.CurrentCell.RowNumber, 0].ToString();
				}
				// 关闭下拉框窗口
				this.Close();
				
			}
			catch(Exception) 
			{
				// A double-click with no valid current row, such as on an empty filtered grid,
				// throws. The error is ignored here, so the form stays open.
				;// 忽略超出边界错误
			}

		}

		/// <summary>
		/// 动态匹配车牌号码
		/// </summary>
		private void txtTruckId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                // Each text change replaces the whole filter with one built from the current text.
                // btnQueryClear sets the text to empty, which also runs this handler.
                if (dv != null)
					dv.RowFilter = GetRowFilterString("TruckId",txtTruckId.Text);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 清除查询条件
		/// </summary>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			txtTruckId.Text = "";
		}
	}
}
