/*
 * Shows the truck use type names from the DataTable passed in as a read-only grid, and filters it
 * by name as the user types. Double-clicking a row copies the name into Assist.TruckUseTypeName.
 * If the form was built with a row, the name is also written into that row's TruckUseTypeName
 * column. The form then closes. The DataView is created in Load, and the filter and clear handlers
 * only act on it after that.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Bralatia;
using Bralatia.Truck.Business;


namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckUseTypeChoose 的摘要说明。
	/// </summary>
	public class frmTruckUseTypeChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckUseTypeName;
		private System.Windows.Forms.Label lblTruckUseTypeName;
		private System.ComponentModel.Container components = null;
		private DataTable truckUseTypes=null;

		public frmTruckUseTypeChoose(DataTable iTruckUseTypes)
		{
			InitializeComponent();
			truckUseTypes=iTruckUseTypes;
		}
		public frmTruckUseTypeChoose(DataTable iTruckUseTypes,DataRow iDr)
		{
			InitializeComponent();
			truckUseTypes=iTruckUseTypes;
			dr=iDr;
		}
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseTypeChoose));
			this.txtTruckUseTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckUseTypeName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtTruckUseTypeName);
			this.gbQuery.Controls.Add(this.lblTruckUseTypeName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblTruckUseTypeName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtTruckUseTypeName, 0);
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
			this.dg.CaptionText = "              出车事由列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择出车事由");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckUseTypeName
			// 
			this.txtTruckUseTypeName.BackColor = System.Drawing.Color.White;
			this.txtTruckUseTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseTypeName.Location = new System.Drawing.Point(88, 16);
			this.txtTruckUseTypeName.MaxLength = 50;
			this.txtTruckUseTypeName.Name = "txtTruckUseTypeName";
			this.txtTruckUseTypeName.Size = new System.Drawing.Size(184, 21);
			this.txtTruckUseTypeName.TabIndex = 76;
			this.txtTruckUseTypeName.Text = "";
			this.txtTruckUseTypeName.TextChanged += new System.EventHandler(this.txtTruckUseTypeName_TextChanged);
			// 
			// lblTruckUseTypeName
			// 
			this.lblTruckUseTypeName.Location = new System.Drawing.Point(8, 19);
			this.lblTruckUseTypeName.Name = "lblTruckUseTypeName";
			this.lblTruckUseTypeName.Size = new System.Drawing.Size(80, 16);
			this.lblTruckUseTypeName.TabIndex = 75;
			this.lblTruckUseTypeName.Text = "出车事由名称";
			// 
			// frmTruckUseTypeChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmTruckUseTypeChoose";
			this.Text = "选择出车事由";
			this.Load += new System.EventHandler(this.frmTruckUseTypeChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}

		
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dmds=new DataGridTableStyle();
			// This style is applied only when the bound table's name is "TruckUseTypes". Otherwise
			// the grid falls back to its default columns, and column 0 may no longer be the name.
			dmds.MappingName="TruckUseTypes";
			dmds.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dmdn;

			dmdn=new DataGridTextBoxColumn();
			dmdn.HeaderText="出车事由名称";
			dmdn.MappingName="TruckUseTypeName";
			dmdn.Width=230;
			dmdn.NullText="";
			dmdn.Alignment=HorizontalAlignment.Left;
			dmds.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dmdn});

			dg.TableStyles.Add(dmds);
		}

		private void frmTruckUseTypeChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The view wraps the caller's table and does not copy it, so filtering here
				// changes only what this grid shows.
				dv=new DataView(truckUseTypes);
				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly=true;
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A null dr means the one-argument constructor was used, so only Assist receives
				// the name. Column 0 is the single styled column, TruckUseTypeName.
				if(dr==null)
				Assist.TruckUseTypeName=dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{
					dr["TruckUseTypeName"]=dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.TruckUseTypeName=dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();

			}
			catch(Exception)
			{
			}
		}

		private void txtTruckUseTypeName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The text box can change before Load has built the view, so the filter is applied
				// only once dv exists.
				if(dv!=null)
					dv.RowFilter=GetRowFilterString("TruckUseTypeName",txtTruckUseTypeName.Text);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			// Setting the text fires TextChanged, which rebuilds the filter from the now empty
			// text.
			txtTruckUseTypeName.Text="";
		}
	}
}
