/*
 * Lets the user pick a nation from a DataTable supplied by the caller, narrowing the list as they
 * type and returning the choice on a double-click. The Load handler wraps the table in a DataView
 * and binds it to the grid. The text box turns its text into a row filter on NationName. A
 * double-click copies grid column 0 of the current row into Assist.NationName and, when a row was
 * passed in, also into that row's NationName field, then closes the form.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using Bralatia.Truck.Business;
	using System.Resources;

	
	public class frmNationChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtNationName;
		private System.Windows.Forms.Label lblNationName;

		private System.ComponentModel.Container components = null;
		private System.Data.DataTable nations = null;

        /// <summary>
        /// This constructor leaves dr unassigned, so a double-click writes the choice only to
        /// Assist.NationName.
        /// </summary>
        public frmNationChoose(System.Data.DataTable iNations)
        {
            ////
            //// Windows 窗体设计器支持所必需的
            ////
            InitializeComponent();

            this.nations=iNations;
        }

		/// <summary>
		/// iDr is the row whose NationName column receives the selected name on double-click.
		/// </summary>
		public frmNationChoose(System.Data.DataTable iNations,System.Data.DataRow iDr)
		{
			////
			//// Windows 窗体设计器支持所必需的
			////
			InitializeComponent();
            this.nations=iNations;
			this.dr=iDr;
		}

		////
		//// 清理所有正在使用的资源。
		////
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
		////
		//// 设计器支持所需的方法 - 不要使用代码编辑器修改
		//// 此方法的内容。
		////
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNationChoose));
			this.txtNationName = new System.Windows.Forms.TextBox();
			this.lblNationName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtNationName);
			this.gbQuery.Controls.Add(this.lblNationName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblNationName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtNationName, 0);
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
			this.dg.CaptionText = "                 民族列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择民族");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtNationName
			// 
			this.txtNationName.BackColor = System.Drawing.Color.White;
			this.txtNationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNationName.Location = new System.Drawing.Point(64, 16);
			this.txtNationName.MaxLength = 50;
			this.txtNationName.Name = "txtNationName";
			this.txtNationName.Size = new System.Drawing.Size(208, 21);
			this.txtNationName.TabIndex = 70;
			this.txtNationName.Text = "";
			this.txtNationName.TextChanged += new System.EventHandler(this.txtNationName_TextChanged);
			// 
			// lblNationName
			// 
			this.lblNationName.Location = new System.Drawing.Point(8, 19);
			this.lblNationName.Name = "lblNationName";
			this.lblNationName.Size = new System.Drawing.Size(80, 16);
			this.lblNationName.TabIndex = 69;
			this.lblNationName.Text = "民族名称";
			// 
			// frmNationChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmNationChoose";
			this.Text = "选择民族";
			this.Load += new System.EventHandler(this.frmNationChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion


		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgStyle=new DataGridTableStyle();
			// The style applies only when its MappingName matches the bound table's name, so the
			// caller's table must be named "Nations" for this header and width to show.
			dgStyle.MappingName="Nations";
			dgStyle.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgNationName = new DataGridTextBoxColumn();
			dgNationName.HeaderText = "民族名称";
			dgNationName.MappingName = "NationName";
			dgNationName.Width = 230;
			dgNationName.NullText = "";
			dgNationName.Alignment=HorizontalAlignment.Left;
      dgStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgNationName});
			dg.TableStyles.Add(dgStyle);            
		}

		private void frmNationChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
                // Load builds the view that the TextChanged handler filters, which is why that
                // handler checks dv for null.
                this.dv=new DataView(this.nations);
				CreateStyles(dg);
				dg.DataSource=dv;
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
				if(dr==null)
					Assist.NationName=dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{
					// NationName is the only styled column, so grid column 0 holds the name that
					// goes to both the passed row and Assist.
					dr["NationName"]=dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.NationName=dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception){}
		}

		private void txtNationName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(dv!=null)
					dv.RowFilter=this.GetRowFilterString("NationName",txtNationName.Text);
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting the text fires TextChanged, which reapplies the row filter with the now
			// empty text.
			this.txtNationName.Text="";
		}
  }
}
