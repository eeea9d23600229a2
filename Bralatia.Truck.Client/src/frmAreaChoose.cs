/*
 * Shows a table of areas both as a grid and as a parent/child tree, and lets the user pick one
 * area. On load, the table is bound to the grid through a DataView with a two-column style, and
 * the tree is built from the area columns. A pick comes either from double-clicking a grid row or
 * from OK after a tree click has filled txtTag and txtText. Either way, Business.Assist gets the
 * id and name, the passed row's AreaId is written when a row was given, and the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Client
{
	public class frmAreaChoose : Bralatia.Truck.Client.frmSuperChild6
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source table; its rows need the AreaId, AreaName and AreaParentId columns.
		/// </summary>
		private System.Data.DataTable areas = null;

		public frmAreaChoose(System.Data.DataTable iAreas)
		{
			InitializeComponent();
			this.areas = iAreas;
		}

		/// <summary>
		/// When a row is given, a pick also writes the chosen id into that row's AreaId column.
		/// </summary>
		public frmAreaChoose(System.Data.DataTable iAreas, System.Data.DataRow iDr)
		{
			InitializeComponent();
			this.areas = iAreas;
			this.dr = iDr;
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAreaChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gb
			// 
			this.gb.Name = "gb";
			// 
			// rb1
			// 
			this.rb1.Name = "rb1";
			// 
			// rb2
			// 
			this.rb2.Name = "rb2";
			// 
			// dg
			// 
			this.dg.CaptionText = "                     地点列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择地点");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// tv
			// 
			this.tv.ImageIndex = -1;
			this.tv.ImageList = null;
			this.tv.Name = "tv";
			this.tv.SelectedImageIndex = -1;
			this.tt.SetToolTip(this.tv, "点击选定节点");
			this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
			// 
			// btnOk
			// 
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// txtText
			// 
			this.txtText.Name = "txtText";
			// 
			// lblText
			// 
			this.lblText.Name = "lblText";
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Name = "btnExpandAll";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// txtTag
			// 
			this.txtTag.Name = "txtTag";
			// 
			// lblTag
			// 
			this.lblTag.Name = "lblTag";
			// 
			// frmAreaChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.Name = "frmAreaChoose";
			this.Text = "选择地点";
			this.Load += new System.EventHandler(this.frmAreaChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 方法
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			// The style takes effect only while the bound table is named "Areas"; otherwise the
			// grid shows the table's own columns.
			ts.MappingName = "Areas";
			ts.HeaderBackColor = System.Drawing.Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn c1 = new DataGridTextBoxColumn();
			c1.HeaderText = "地点编号";
			c1.MappingName = "AreaId";
			c1.Width = 105;
			c1.NullText = "";
			c1.Alignment = HorizontalAlignment.Left;
			DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
			c2.HeaderText = "地点名称";
			c2.MappingName = "AreaName";
			c2.Width = 130;
			c2.NullText = "";
			c2.Alignment = HorizontalAlignment.Left;
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{c1, c2});
			dg.TableStyles.Add(ts);
		}
		#endregion

		#region 事件
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			// Any exception here is ignored, and the form stays open without a pick.
			try
			{
				if(dr == null)
				{
					// Cells 0 and 1 hold AreaId and AreaName because of the style's column order.
					Business.Assist.AreaId = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Business.Assist.AreaName = dg[dg.CurrentCell.RowNumber, 1].ToString();
				}
				else
				{
					dr["AreaId"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Business.Assist.AreaId = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Business.Assist.AreaName = dg[dg.CurrentCell.RowNumber, 1].ToString();
				}
				this.Close();
			}
			catch(Exception){}
		}

		private void frmAreaChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dv = new DataView(areas);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly = true;
				// Passes the text, tag and parent column names, with "-1" as the root parent
				// value.
				AddTreeNodesUnlimited(tv, null, areas, "AreaName", "AreaId", "AreaParentId", "-1");
				tv.ExpandAll();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both boxes are read-only and are filled by the tree's MouseDown handler, so one
				// non-empty box means a node was clicked.
				if(txtTag.Text != "" || txtText.Text != "")
				{
					if(dr == null)
					{
						Business.Assist.AreaId = txtTag.Text;
						Business.Assist.AreaName = txtText.Text;
					}
					else
					{
						dr["AreaId"] = txtTag.Text;
						Business.Assist.AreaId = txtTag.Text;
						Business.Assist.AreaName = txtText.Text;
					}
					this.Close();
				}
				else
					MessageBox.Show("请选择地点！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
