/*
 * Shows a read-only grid of accident-duty names that the user can narrow by typing and then pick
 * by double-clicking. Both constructors keep the caller's table, and the second also keeps a
 * target row. On Load a DataView of that table is bound to the inherited grid, typing in the text
 * box rewrites the view's RowFilter, and a double-click stores the chosen name in
 * Business.Assist.DriverAccidentDutyName, also writes it into the target row if one was given, and
 * closes the form.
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
	/// frmDriverAccidentDutyChoose 的摘要说明。
	/// </summary>
	public class frmDriverAccidentDutyChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtDriverAccidentDutyName;
		private System.Windows.Forms.Label lblDriverAccidentDutyName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Caller-supplied duty table; the form only reads it, through the DataView built on Load.
		/// </summary>
		private DataTable driverAccidentDutys = null;

		public frmDriverAccidentDutyChoose(DataTable iDriverAccidentDutys)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			driverAccidentDutys = iDriverAccidentDutys;
		}

		/// <summary>
		/// With a row, the pick is also written to that row's DriverAccidentDutyName column, so
		/// that column must exist in the row's table.
		/// </summary>
		public frmDriverAccidentDutyChoose(DataTable iDriverAccidentDutys,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			driverAccidentDutys = iDriverAccidentDutys;	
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverAccidentDutyChoose));
			this.txtDriverAccidentDutyName = new System.Windows.Forms.TextBox();
			this.lblDriverAccidentDutyName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbQuery.Controls.Add(this.txtDriverAccidentDutyName);
			this.gbQuery.Controls.Add(this.lblDriverAccidentDutyName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblDriverAccidentDutyName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtDriverAccidentDutyName, 0);
			this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
			this.btnQueryClear.Name = "btnQueryClear";
			this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
			this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Name = "lblNavigation";
			this.dg.CaptionText = "              事故责任列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择事故责任");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			this.txtDriverAccidentDutyName.BackColor = System.Drawing.Color.White;
			this.txtDriverAccidentDutyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAccidentDutyName.Location = new System.Drawing.Point(88, 16);
			this.txtDriverAccidentDutyName.MaxLength = 50;
			this.txtDriverAccidentDutyName.Name = "txtDriverAccidentDutyName";
			this.txtDriverAccidentDutyName.Size = new System.Drawing.Size(184, 21);
			this.txtDriverAccidentDutyName.TabIndex = 58;
			this.txtDriverAccidentDutyName.Text = "";
			this.txtDriverAccidentDutyName.TextChanged += new System.EventHandler(this.txtDriverAccidentDutyName_TextChanged);
			// 
			// lblDriverAccidentDutyName
			// 
			this.lblDriverAccidentDutyName.Location = new System.Drawing.Point(8, 19);
			this.lblDriverAccidentDutyName.Name = "lblDriverAccidentDutyName";
			this.lblDriverAccidentDutyName.Size = new System.Drawing.Size(80, 16);
			this.lblDriverAccidentDutyName.TabIndex = 57;
			this.lblDriverAccidentDutyName.Text = "事故责任名称";
			// 
			// frmDriverAccidentDutyChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmDriverAccidentDutyChoose";
			this.Text = "选择事故责任";
			this.Load += new System.EventHandler(this.frmDriverAccidentDutyChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{
			DataGridTableStyle dgts = new DataGridTableStyle();
			// This style only takes effect when the bound table is named DriverAccidentDutys,
			// because the grid matches table styles by the bound list's name.
			dgts.MappingName = "DriverAccidentDutys";
			dgts.HeaderBackColor = Color.FromArgb(225,243,255);
			DataGridTextBoxColumn driverAccidentDutyNameTextColumn = new DataGridTextBoxColumn();
			driverAccidentDutyNameTextColumn.HeaderText		="事故责任名称";
			driverAccidentDutyNameTextColumn.MappingName	="DriverAccidentDutyName";
			driverAccidentDutyNameTextColumn.Width			= 230;
			driverAccidentDutyNameTextColumn.NullText		="";
			driverAccidentDutyNameTextColumn.Alignment		=HorizontalAlignment.Left;
			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {driverAccidentDutyNameTextColumn});
			dg.TableStyles.Add(dgts);
		}

		private void frmDriverAccidentDutyChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The view is created on Load rather than in the constructor, so any text change
				// before Load is ignored because dv is still null.
				dv = new DataView(driverAccidentDutys);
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
				// Index 0 is the single styled column, DriverAccidentDutyName, read from the
				// current row; an exception here, for example with no rows, is caught silently and
				// the form stays open.
				if(dr==null)
					Business.Assist.DriverAccidentDutyName = dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{	
					dr["DriverAccidentDutyName"]		=	dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.DriverAccidentDutyName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception)
			{
			}
		}

		private void txtDriverAccidentDutyName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only the view's visible rows change; the caller's table keeps all its rows.
				if(dv!=null)
					dv.RowFilter = GetRowFilterString("DriverAccidentDutyName",txtDriverAccidentDutyName.Text);
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Clearing the text raises TextChanged, which reapplies the filter with an empty
			// search string.
			this.txtDriverAccidentDutyName.Text = "";
		}
	}
}
