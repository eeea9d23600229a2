/*
 * Shows the category table passed in by the caller in a read-only grid and lets the user narrow it
 * by typing part of a name. The grid is bound on load to a view of that table, and each keystroke
 * in the name box resets the view's row filter. A double-click copies the current row's name into
 * the static Assist.SubjectTypeName, and also into the caller's row when the second constructor
 * was used, then closes. The caller reads that static value after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{	
	/// <summary>
	/// 选择专业类别窗口
	/// </summary>
	public class frmSubjectTypeChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtSubjectTypeName;
		private System.Windows.Forms.Label lblSubjectTypeName;
		private System.ComponentModel.Container components = null;
		//该变量用于接收专业窗口传送过来的专业类别数据表
		private DataTable subjectTypes = null;

		//构造函数，
		public frmSubjectTypeChoose(DataTable iModernTransport_SubjectTypes)
		{	
			//初始化窗体
			InitializeComponent();
			// The caller's table is kept by reference, not copied, so the view built on load reads
			// the caller's own rows.
			subjectTypes = iModernTransport_SubjectTypes;
		}

		/// <summary>
		/// With a row given, the picked name is also written straight into that row.
		/// </summary>
		public frmSubjectTypeChoose(DataTable iModernTransport_SubjectTypes,DataRow iDr)
		{
			//初始化窗体
			InitializeComponent();
			subjectTypes = iModernTransport_SubjectTypes;
			dr= iDr;
		}
		//清理所有正在使用的资源。
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null)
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
		//初始化窗体
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSubjectTypeChoose));
			this.txtSubjectTypeName = new System.Windows.Forms.TextBox();
			this.lblSubjectTypeName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			
			//
			// gbQuery
			//
			this.gbQuery.Controls.Add(this.txtSubjectTypeName);
			this.gbQuery.Controls.Add(this.lblSubjectTypeName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblSubjectTypeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtSubjectTypeName, 0);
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
			this.dg.CaptionText = "              专业类别列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "选择专业类别");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			//
			// il
			//
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			//
			// txtSubjectTypeName
			//
			this.txtSubjectTypeName.BackColor = System.Drawing.Color.White;
			this.txtSubjectTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubjectTypeName.Location = new System.Drawing.Point(88, 16);
			this.txtSubjectTypeName.MaxLength = 50;
			this.txtSubjectTypeName.Name = "txtSubjectTypeName";
			this.txtSubjectTypeName.Size = new System.Drawing.Size(184, 21);
			this.txtSubjectTypeName.TabIndex = 56;
			this.txtSubjectTypeName.Text = "";
			this.txtSubjectTypeName.TextChanged += new System.EventHandler(this.txtSubjectTypeName_TextChanged);
			//
			// lblSubjectTypeName
			//
			this.lblSubjectTypeName.Location = new System.Drawing.Point(8, 19);
			this.lblSubjectTypeName.Name = "lblSubjectTypeName";
			this.lblSubjectTypeName.Size = new System.Drawing.Size(80, 16);
			this.lblSubjectTypeName.TabIndex = 55;
			this.lblSubjectTypeName.Text = "专业类别名称";
			//
			// frmSubjectTypeChoose
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmSubjectTypeChoose";
			this.Text = "选择专业类别";
			this.Load += new System.EventHandler(this.frmSubjectTypeChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		#endregion

		#region 相应事件函数
		//创建表格形式
		private void CreateStyles(DataGrid dg)
		{	
			//创建表格形式
			DataGridTableStyle dgts = new DataGridTableStyle();
			// This mapping name must equal the name of the table passed in, or the style is not
			// applied.
			dgts.MappingName = "SubjectTypes";
			//设置表头背景为淡蓝色
			dgts.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);
			//列格式：列头、绑定列(数据列)、宽度、是否为只读、对齐方式
			DataGridTextBoxColumn dgtbc;

			dgtbc = new DataGridTextBoxColumn();
			dgtbc.HeaderText = "专业类别名称";
			// As the only column style, this column is index 0, which the double-click handler
			// reads to get the picked name.
			dgtbc.MappingName = "SubjectTypeName";
			dgtbc.Width = 230;
			dgtbc.NullText = "";
			dgtbc.Alignment = HorizontalAlignment.Left;

			dgts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgtbc});
			dg.TableStyles.Add(dgts);			
		}
		//加载窗体时，根据数据创建表格形式并加载相应数据
		private void frmSubjectTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{	
				//创建数据视图，绑定到表格中
				dv = new DataView(subjectTypes);
				CreateStyles(dg);
				dg.DataSource = dv;
				// The grid is read-only because this form only picks a category and must not edit
				// the shared table.
				dg.ReadOnly = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//设置专业类别
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			// If reading the current cell throws, the empty catch skips Close, so the dialog stays
			// open with nothing picked.
			try
			{
				// Both branches set Assist.SubjectTypeName, which the caller reads after the
				// dialog closes.
				if(dr == null)
					Assist.SubjectTypeName = dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{
					// This changes the caller's row directly, so that row counts as modified in
					// its table before any save.
					dr["SubjectTypeName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.SubjectTypeName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				// Closing ends ShowDialog. If the dialog closes any other way, the static name
				// keeps its earlier value, which the caller resets after each use.
				Close();
			}
			catch(Exception)
			{}
		}
		//改变查询视图过滤条件，根据专业类别名称框过滤记录
		private void txtSubjectTypeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// dv is created on load; text changes made before that are ignored.
				if(dv != null)
					dv.RowFilter = GetRowFilterString("SubjectTypeName",txtSubjectTypeName.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//单击清除查询条件按钮，清除查询条件文本框
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Clearing the box raises TextChanged, which runs the filter again with an empty name.
			txtSubjectTypeName.Text = "";			
		}
		#endregion
	}
}
