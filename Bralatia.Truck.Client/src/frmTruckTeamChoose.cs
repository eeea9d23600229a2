/*
 * Shows a read-only grid of truck team names from a caller-supplied DataTable, narrows it as the
 * user types, and on double-click records the chosen name and closes. Load wraps the table in dv,
 * adds a one-column style and binds it; typing sets dv.RowFilter, and the clear button empties the
 * text box, which re-runs that filter. The two-argument constructor also stores a row in dr, and a
 * double-click then writes the name into that row as well as into Assist.TruckTeamName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;

namespace Bralatia.Truck.Client
{
	public class frmTruckTeamChoose : frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckTeamName;
		private System.Windows.Forms.Label lblTruckTeamName;
		private System.ComponentModel.Container components = null;
		private DataTable truckTeams = null;
		public frmTruckTeamChoose(DataTable iTruckTeams)
		{
			InitializeComponent();
			truckTeams = iTruckTeams;
		}
		public frmTruckTeamChoose(DataTable iTruckTeams,DataRow iDr)
		{
			InitializeComponent();
			truckTeams = iTruckTeams;
			dr = iDr;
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
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckTeamChoose));
			this.txtTruckTeamName = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtTruckTeamName);
			this.gbQuery.Controls.Add(this.lblTruckTeamName);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Controls.SetChildIndex(this.lblTruckTeamName, 0);
			this.gbQuery.Controls.SetChildIndex(this.txtTruckTeamName, 0);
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
			this.dg.CaptionText = "                 车队列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择车队");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckTeamName
			// 
			this.txtTruckTeamName.BackColor = System.Drawing.Color.White;
			this.txtTruckTeamName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTeamName.Location = new System.Drawing.Point(64, 16);
			this.txtTruckTeamName.MaxLength = 50;
			this.txtTruckTeamName.Name = "txtTruckTeamName";
			this.txtTruckTeamName.Size = new System.Drawing.Size(208, 21);
			this.txtTruckTeamName.TabIndex = 72;
			this.txtTruckTeamName.Text = "";
			this.txtTruckTeamName.TextChanged += new System.EventHandler(this.txtTruckTeamName_TextChanged);
			// 
			// lblTruckTeamName
			// 
			this.lblTruckTeamName.Location = new System.Drawing.Point(8, 19);
			this.lblTruckTeamName.Name = "lblTruckTeamName";
			this.lblTruckTeamName.Size = new System.Drawing.Size(80, 16);
			this.lblTruckTeamName.TabIndex = 71;
			this.lblTruckTeamName.Text = "车队名称";
			// 
			// frmTruckTeamChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Name = "frmTruckTeamChoose";
			this.Text = "选择车队";
			this.Load += new System.EventHandler(this.frmTruckTeamChoose_Load);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName ="TruckTeams";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);
			DataGridTextBoxColumn csTruckTeamName = new DataGridTextBoxColumn();
			csTruckTeamName.HeaderText="车队名称";
			csTruckTeamName.MappingName = "TruckTeamName";
			csTruckTeamName.Width=230;
			csTruckTeamName.NullText = "";
			csTruckTeamName.Alignment = HorizontalAlignment.Left;
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {csTruckTeamName});
			// A DataGrid applies a table style only when its MappingName matches the bound table's
			// name, so this single TruckTeamName column shows only if the supplied table is named
			// "TruckTeams".
			dg.TableStyles.Add(ts1);
		}
		private void frmTruckTeamChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				dv = new DataView(truckTeams);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly = true;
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
				if(dr == null)
				{
					// Column 0 is TruckTeamName when the style applies; any exception here, such
					// as having no current cell, is swallowed and leaves the form open.
					Assist.TruckTeamName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				else
				{
					dr["TruckTeamName"] = dg[dg.CurrentCell.RowNumber,0].ToString();
					Assist.TruckTeamName = dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		private void txtTruckTeamName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// TextChanged can fire before Load has created dv, so a null view is skipped.
				if(dv != null)
				{
					dv.RowFilter=GetRowFilterString("TruckTeamName",txtTruckTeamName.Text);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void btnQueryClear_Click(object sender, System.EventArgs e)
		{
			txtTruckTeamName.Text = "";
		}
	}
}
