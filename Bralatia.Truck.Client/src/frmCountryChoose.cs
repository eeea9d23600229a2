/*
 * Lets the user pick a country from a table the caller passes in. Load wraps the table in a
 * DataView, styles the grid with a single CountryName column and binds it read-only. Typing in the
 * name box narrows the view through a row filter built by GetRowFilterString, and the clear button
 * empties the box, which rebuilds the filter through the same handler. Double-clicking a row hands
 * the name back and closes the form.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
using CrystalDecisions.Shared;
using System.Data; 
using System.Data.SqlClient; 
using Bralatia.Truck.Business; 
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client 
{
	/// <summary>
	/// 选择国家窗体。
	/// </summary> 
	public class frmCountryChoose : frmSuperChild3Child0
	{ 
		private System.Windows.Forms.TextBox txtCountryName; 
		private System.Windows.Forms.Label lblCountryName; 
	
		private System.ComponentModel.Container components = null; 

		//页面之间传送的变量 
		private DataTable countrys = null; 
	   
		/// <summary> 
		/// 构图函数，需要国家列表 
		/// </summary> 
		/// <param name="iCountrys">国家列表</param> 
		public frmCountryChoose(DataTable iCountrys) 
		{ 
			// 
			// Windows 窗体设计器支持所必需的
			//      
			InitializeComponent(); 

			countrys = iCountrys; 
		} 
		/// <summary>
		/// Same as the first constructor, but it also keeps a target row; the first constructor
		/// does not set dr.
		/// </summary>
		public frmCountryChoose(DataTable iCountrys,DataRow iDr) 
		{ 
			// 
			// Windows 窗体设计器支持所必需的
			//      
			InitializeComponent(); 

			countrys = iCountrys; 
			// When dr is given, the chosen country name is also written into that row's
			// CountryName column, so the caller's data is changed in place.
			dr=iDr; 
		} 
		 
		/// <summary> 
		/// 清理任何正在使用的资源。 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCountryChoose));
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtCountryName);
			this.gbQuery.Controls.Add(this.lblCountryName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblCountryName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtCountryName, 0);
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
			this.dg.CaptionText = "                 国家列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择国家");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtCountryName
			// 
			this.txtCountryName.BackColor = System.Drawing.Color.White;
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(64, 16);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.Size = new System.Drawing.Size(208, 21);
			this.txtCountryName.TabIndex = 50;
			this.txtCountryName.Text = "";
			this.txtCountryName.TextChanged += new System.EventHandler(this.txtCountryName_TextChanged);
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(8, 19);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(72, 16);
			this.lblCountryName.TabIndex = 49;
			this.lblCountryName.Text = "国家名称";
			// 
			// frmCountryChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmCountryChoose";
			this.Text = "选择国家";
			this.Load += new System.EventHandler(this.frmCountryChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		} 
		#endregion 
		 
		/// <summary> 
		/// 创建表格格式
		/// </summary> 
		private void CreateStyles(DataGrid dg) 
		{ 
			DataGridTableStyle tsLanguage = new DataGridTableStyle(); 
			// The style applies only while this name matches the bound table's TableName; with any
			// other name the grid falls back to its default columns.
			tsLanguage.MappingName="Countrys"; 
			tsLanguage.HeaderBackColor=System.Drawing.Color.FromArgb(225,243,255); 

			DataGridTextBoxColumn tsCountryName = new DataGridTextBoxColumn(); 
			tsCountryName.HeaderText="国家名称"; 
			tsCountryName.MappingName="CountryName"; 
			tsCountryName.Width=230; 
			tsCountryName.NullText=""; 
			tsCountryName.Alignment=HorizontalAlignment.Left; 
			tsLanguage.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tsCountryName}); 
			dg.TableStyles.Add(tsLanguage); 
		} 

		private void frmCountryChoose_Load(object sender, System.EventArgs e) 
		{ 
			try 
			{ 
				//创建默认表格列表格式		
                dv = new DataView(countrys);
				CreateStyles(dg); 

				//绑定dataGrid
				dg.DataSource = dv; 

				//设置dataGrid的属性,只能读不能写
				dg.ReadOnly=true; 
			} 
			catch(Exception ex) 
			{ 
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
			} 
		} 

		private void dg_DoubleClick(object sender, System.EventArgs e) 
		{ 
			//双击表格返回查询记录专用
			try 
			{ 
				if (dr==null) 
				{ 
					// Column 0 is CountryName, the only column in the style. The choice is handed
					// back through the static Assist.CountryName in both branches.
					Assist.CountryName = dg[dg.CurrentCell.RowNumber,0].ToString(); 
				} 
				else 
				{ 
					dr["CountryName"] = dg[dg.CurrentCell.RowNumber,0].ToString(); 
					Assist.CountryName = dg[dg.CurrentCell.RowNumber,0].ToString(); 
				} 

				// If reading the current cell throws, for example when the filter leaves no rows,
				// the empty catch below swallows it and the form stays open.
				this.Close(); 
			} 
			catch(Exception) 
			{ 
			} 
		} 

		private void txtCountryName_TextChanged(object sender, System.EventArgs e) 
		{ 
			try 
			{ 
				// dv is null until Load has run, so text changes made before then are ignored.
				if (dv!=null) 
					dv.RowFilter = GetRowFilterString("CountryName",txtCountryName.Text); 
			} 
			catch(Exception ex) 
			{ 
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			} 
		} 

		/// <summary>
		/// Setting the text raises TextChanged, so the filter is rebuilt from the empty text.
		/// </summary>
		private void btnQueryClear_Click(object sender, System.EventArgs e) 
		{ 
			//清除查询条件
			txtCountryName.Text=""; 
		} 

	} 
} 
