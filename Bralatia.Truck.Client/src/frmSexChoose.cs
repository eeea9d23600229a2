/*
 * Shows a read-only, single-column grid of two fixed sex names built in memory. On double-click it
 * stores the chosen name in the static Assist.SexName and closes the form.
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
	/// frmSexChoose 的摘要说明。
	/// </summary>
	public class frmSexChoose : frmSuperChild3
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSexChoose()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSexChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Name = "lblNavigation";
			this.dg.CaptionText = "                 性别列表";
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(294, 275);
			this.tt.SetToolTip(this.dg, "双击选择性别");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(294, 275);
			this.Name = "frmSexChoose";
			this.Text = "选择性别";
			this.Load += new System.EventHandler(this.frmSexChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		/// <summary>
		/// The style's mapping name matches the table name Sexs, which is what makes the header,
		/// width and alignment apply.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dts=new DataGridTableStyle();
			dts.MappingName="Sexs";
			dts.HeaderBackColor =Color.FromArgb(0xE1,0xF3,0xFF);

			DataGridTextBoxColumn tCol0=new DataGridTextBoxColumn();
			tCol0.HeaderText="性别名称";
			tCol0.MappingName="SexName";
			tCol0.Width=110;
			tCol0.NullText="";
			tCol0.Alignment=HorizontalAlignment.Left;

			dts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{tCol0});
			dg.TableStyles.Add(dts);
		}

		private void frmSexChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The table lives only in this form, and its two rows are added in display order.
				DataTable table=new DataTable("Sexs");
				table.Columns.Add("SexName",System.Type.GetType("System.String"));
				DataRow row=table.NewRow();
				row["SexName"]="男";
				table.Rows.Add(row);

				row=table.NewRow();
				row["SexName"]="女";
				table.Rows.Add(row);

				dv=new DataView(table);

				CreateStyles(dg);
				dg.DataSource=dv;
				dg.ReadOnly=true;
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Does nothing while dv is null, as when load failed before binding.
				if(dv!=null)
				{
					// Column 0 is SexName in the current row. Any exception here is swallowed, and
					// the form stays open without a message.
					Assist.SexName=dg[dg.CurrentCell.RowNumber,0].ToString();
					this.Close();
				}
			}
			catch(Exception){}
		}
	}
}
