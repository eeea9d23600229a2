/*
 * Shows a read-only grid of accident names that the user can narrow by typing and then pick by
 * double-clicking. The constructor stores the table (and optionally a row), Load binds a DataView
 * of it to the inherited grid, the text box updates that view's RowFilter, and a double-click
 * copies the chosen name to Business.Assist.DriverAccidentName and, when a row was given, into
 * that row before closing the form.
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
	/// frmDriverAccidentChoose 的摘要说明。
	/// </summary>
	public class frmDriverAccidentChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtDriverAccidentName;
		private System.Windows.Forms.Label lblDriverAccidentName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Caller-supplied accident table; the form only reads it, through the DataView built on
		/// Load.
		/// </summary>
		private DataTable driverAccidents = null;

		public frmDriverAccidentChoose(DataTable iDriverAccidents)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			driverAccidents = iDriverAccidents;
		}

		/// <summary>
		/// Passing a row makes a double-click also write the chosen name into that row's
		/// DriverAccidentName column, so the row needs such a column.
		/// </summary>
		public frmDriverAccidentChoose(DataTable iDriverAccidents,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			driverAccidents = iDriverAccidents;	
			dr = iDr;	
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverAccidentChoose));
			this.txtDriverAccidentName = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbQuery.Controls.Add(this.txtDriverAccidentName);
			this.gbQuery.Controls.Add(this.lblDriverAccidentName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblDriverAccidentName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtDriverAccidentName, 0);
			this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
			this.btnQueryClear.Name = "btnQueryClear";
			this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
			this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Name = "lblNavigation";
			this.dg.CaptionText = "                 事故列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择事故");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			this.txtDriverAccidentName.BackColor = System.Drawing.Color.White;
			this.txtDriverAccidentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentName.Location = new System.Drawing.Point(64, 16);
			this.txtDriverAccidentName.MaxLength = 50;
			this.txtDriverAccidentName.Name = "txtDriverAccidentName";
			this.txtDriverAccidentName.Size = new System.Drawing.Size(208, 21);
			this.txtDriverAccidentName.TabIndex = 56;
			this.txtDriverAccidentName.Text = "";
			this.txtDriverAccidentName.TextChanged += new System.EventHandler(this.txtDriverAccidentName_TextChanged);
			// 
			// lblDriverAccidentName
			// 
			this.lblDriverAccidentName.Location = new System.Drawing.Point(8, 19);
			this.lblDriverAccidentName.Name = "lblDriverAccidentName";
			this.lblDriverAccidentName.Size = new System.Drawing.Size(80, 16);
			this.lblDriverAccidentName.TabIndex = 55;
			this.lblDriverAccidentName.Text = "事故名称";
			// 
			// frmDriverAccidentChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmDriverAccidentChoose";
			this.Text = "选择事故";
			this.Load += new System.EventHandler(this.frmDriverAccidentChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle dgts = new DataGridTableStyle();
			// The grid uses this style only when the bound table's name matches this mapping name;
			// otherwise it falls back to showing all columns with default headers.
			dgts.MappingName = "DriverAccidents";
			dgts.HeaderBackColor = Color.FromArgb(225,243,255);
			DataGridTextBoxColumn driverAccidentNameTextColumn = new DataGridTextBoxColumn();
			driverAccidentNameTextColumn.HeaderText		="事故名称";
			driverAccidentNameTextColumn.MappingName	="DriverAccidentName";
			driverAccidentNameTextColumn.Width			= 230;
			driverAccidentNameTextColumn.NullText		="";
			driverAccidentNameTextColumn.Alignment		=HorizontalAlignment.Left;
			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {driverAccidentNameTextColumn});
			dg.TableStyles.Add(dgts);
		}

		private void frmDriverAccidentChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The DataView is built on Load, not in the constructor, so the filter handler
				// does nothing until it exists (dv is still null).
				dv = new DataView(driverAccidents);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly = true;
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Column 0 is the only styled column, DriverAccidentName, so this reads the name
				// in the current row; any exception, such as an empty grid, is swallowed and
				// leaves the form open.
				if(dr==null)
					Business.Assist.DriverAccidentName = dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{	
					dr["DriverAccidentName"]		=	dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.DriverAccidentName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{
			}
		}

		private void txtDriverAccidentName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Filtering the view keeps the caller's table untouched; only the rows shown in
				// the grid change.
				if(dv!=null)
					dv.RowFilter = GetRowFilterString("DriverAccidentName",txtDriverAccidentName.Text);
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting the text fires TextChanged, which reapplies the filter with empty text.
			this.txtDriverAccidentName.Text = "";
		}
	}
}
