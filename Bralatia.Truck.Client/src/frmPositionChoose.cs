/*
 * Lets the user pick a position from a caller-supplied table, which is shown both as a read-only
 * grid and as a tree. A choice made by double-clicking a grid row, or by confirming the two text
 * boxes with the OK button, is stored in Assist.PositionId and Assist.PositionName before the form
 * closes. When a row was passed in, its PositionId column is overwritten as well. The grid, tree,
 * text boxes and dr come from the inherited base form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Super;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmPositionChoose 的摘要说明。
	/// </summary>
	public class frmPositionChoose : Bralatia.Truck.Client.frmSuperChild6
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;//窗体内组件内存管理器，用以内存回收

		/// <summary>
		/// Both the grid and the tree are built from this table on Load, so it needs PositionId,
		/// PositionName and PositionParentId columns.
		/// </summary>
		private System.Data.DataTable positions = null;

		public frmPositionChoose(System.Data.DataTable iPositions)
		{
			InitializeComponent();

			positions = iPositions;	

		}

		/// <summary>
		/// With this constructor the chosen id is also written into iDr, so the caller's row
		/// changes in place.
		/// </summary>
		public frmPositionChoose(System.Data.DataTable iPositions,System.Data.DataRow iDr)
		{
			InitializeComponent();

			positions = iPositions;	
			dr = iDr ;

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPositionChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// gb
			// 
			this.gb.Name = "gb";
			this.gb.Visible = true;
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
			this.dg.CaptionText = "                     职务列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择职务");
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
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmPositionChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.Name = "frmPositionChoose";
			this.Text = "选择职务";
			this.Load += new System.EventHandler(this.frmPositionChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			// The DataGrid applies this style only if the table's TableName is "Positions";
			// otherwise the default columns appear.
			ts.MappingName = "Positions";
			ts.HeaderBackColor = Color.FromArgb(225,243,255);
			//===============================================================================
			DataGridTextBoxColumn tcPositionId = new DataGridTextBoxColumn();
			tcPositionId.HeaderText = "职务编号";
			tcPositionId.MappingName = "PositionId";
			tcPositionId.Width = 105;
			tcPositionId.NullText = "";
			tcPositionId.Alignment = HorizontalAlignment.Left;
			//===============================================================================
			DataGridTextBoxColumn tcPositionName = new DataGridTextBoxColumn();
			tcPositionName.HeaderText = "职务名称";
			tcPositionName.MappingName = "PositionName";
			tcPositionName.Width = 130;
			tcPositionName.NullText = "";
			tcPositionName.Alignment = HorizontalAlignment.Left;
			//===============================================================================
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{tcPositionId,tcPositionName});
			//===============================================================================
			dg.TableStyles.Add(ts);
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
                if (dr == null)
                {
                    // Column 0 is the ID and column 1 is the name, matching the order passed to
                    // AddRange in CreateStyles.
                    Assist.PositionId = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.PositionName = dg[dg.CurrentCell.RowNumber, 1].ToString();
                }
                else
                {
                    dr["PositionId"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.PositionId = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Assist.PositionName = dg[dg.CurrentCell.RowNumber, 1].ToString();
                }
				// Any exception thrown in this block is swallowed without a message, and the form
				// then stays open.
				Close();
			}
			catch(Exception)
			{ 
			}
		}


		private void frmPositionChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dv = new DataView(positions);
				CreateStyles(dg);
				dg.DataSource = dv;
				dg.ReadOnly = true;
				
				// The tree is built from the same table as the grid, passing the text, key and
				// parent column names and "-1".
				AddTreeNodesUnlimited(tv, null, positions, "PositionName", "PositionId", "PositionParentId", "-1");

				tv.ExpandAll();	
			
			}
			catch(Exception ex)
			{
				// If either the grid or the tree fails to load, this message box is shown and the
				// form stays open.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only one box needs text, so for example an empty txtTag with a filled txtText
				// stores an empty PositionId.
				if(txtTag.Text != "" || txtText.Text != "")
				{
                    if (dr == null)
                    {
                        Assist.PositionId = txtTag.Text;
                        Assist.PositionName = txtText.Text;
                    }
                    else
                    {
                        dr["PositionId"] = txtTag.Text;
                        Assist.PositionId = txtTag.Text;
                        Assist.PositionName = txtText.Text;
                    }
					Close();
				}
				else
				{
					MessageBox.Show("请选择职务！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
				}

			}
			catch(Exception ex)
			{ 
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
			}
		}
	}
}
