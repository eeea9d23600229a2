/*
 * Shows the check-type names from a DataTable passed in by the caller and lets the user pick one.
 * The constructor only stores the table. Load wraps it in the shared DataView dv and binds the
 * grid, so the filter handler must cope with dv still being null. Typing in the name box narrows
 * dv through its RowFilter. Double-clicking a row stores the chosen name in
 * Assist.TruckCheckTypeName and, when a DataRow was supplied, also writes it into that row, then
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// TruckCheckTypeChoose 的摘要说明。
	/// </summary>
	public class frmTruckCheckTypeChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckCheckTypeName;
		private System.Windows.Forms.Label lblTruckCheckTypeName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays unbound until Load; the grid reaches it only through dv.
		/// </summary>
		private DataTable truckCheckTypes = null;
		public frmTruckCheckTypeChoose(DataTable iTruckCheckTypes)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			truckCheckTypes = iTruckCheckTypes;
		}
		/// <summary>
		/// When a row is supplied, the picked name is also written into that row's
		/// TruckCheckTypeName column.
		/// </summary>
		public frmTruckCheckTypeChoose(DataTable iTruckCheckTypes,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			truckCheckTypes = iTruckCheckTypes;
			dr = iDr;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCheckTypeChoose));
			this.txtTruckCheckTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckCheckTypeName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtTruckCheckTypeName);
			this.gbQuery.Controls.Add(this.lblTruckCheckTypeName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblTruckCheckTypeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtTruckCheckTypeName, 0);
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
			this.dg.CaptionText = "              年检项目列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择年检项目");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckCheckTypeName
			// 
			this.txtTruckCheckTypeName.BackColor = System.Drawing.Color.White;
			this.txtTruckCheckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckCheckTypeName.Location = new System.Drawing.Point(88, 16);
			this.txtTruckCheckTypeName.MaxLength = 50;
			this.txtTruckCheckTypeName.Name = "txtTruckCheckTypeName";
			this.txtTruckCheckTypeName.Size = new System.Drawing.Size(184, 21);
			this.txtTruckCheckTypeName.TabIndex = 62;
			this.txtTruckCheckTypeName.Text = "";
			this.txtTruckCheckTypeName.TextChanged += new System.EventHandler(this.txtTruckCheckTypeName_TextChanged);
			// 
			// lblTruckCheckTypeName
			// 
			this.lblTruckCheckTypeName.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCheckTypeName.Name = "lblTruckCheckTypeName";
			this.lblTruckCheckTypeName.Size = new System.Drawing.Size(80, 16);
			this.lblTruckCheckTypeName.TabIndex = 61;
			this.lblTruckCheckTypeName.Text = "年检项目名称";
			// 
			// frmTruckCheckTypeChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmTruckCheckTypeChoose";
			this.Text = "选择年检项目";
			this.Load += new System.EventHandler(this.frmTruckCheckTypeChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		/// <summary>
		/// 公共函数
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myGridStyle = new DataGridTableStyle();
			// This style applies only when the bound table is named TruckCheckTypes; otherwise the
			// grid shows its default columns and column 0 may not be the name.
			myGridStyle.MappingName = "TruckCheckTypes";
			myGridStyle.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn myTruckCheckTypeNameStyle = new DataGridTextBoxColumn();
			myTruckCheckTypeNameStyle.HeaderText = "年检项目名称";
			myTruckCheckTypeNameStyle.MappingName = "TruckCheckTypeName";
			myTruckCheckTypeNameStyle.Width = 230;
			myTruckCheckTypeNameStyle.NullText = "";
			myTruckCheckTypeNameStyle.Alignment = HorizontalAlignment.Left;

			myGridStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{myTruckCheckTypeNameStyle});
			dg.TableStyles.Add(myGridStyle);
		}

		private void frmTruckCheckTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv = new DataView(truckCheckTypes);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly=true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// dg[row, 0] reads the first displayed column of the current row in the filtered
				// view, which is the name column when the style above is applied.
				if (dr==null)
					Assist.TruckCheckTypeName=dg[dg.CurrentCell.RowNumber, 0].ToString();
				else
				{
					dr["TruckCheckTypeName"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Assist.TruckCheckTypeName=dg[dg.CurrentCell.RowNumber, 0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{}
		}

		private void txtTruckCheckTypeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
					dv.RowFilter=GetRowFilterString("TruckCheckTypeName",txtTruckCheckTypeName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Setting the text raises TextChanged, which rebuilds the filter from the empty text.
		/// </summary>
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			this.txtTruckCheckTypeName.Text = "";
		}
	}
}
