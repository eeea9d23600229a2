/*
 * Lets the user pick a province, either from a grid of the supplied province table or from a
 * country/province tree, and then closes. The chosen name goes into the static
 * Business.Assist.ProvinceName, where the caller can read it after the form closes. When the
 * constructor was given a DataRow, the name is also written into that row's ProvinceName column.
 * The caller supplies both tables. Load binds the province table to the grid through a DataView
 * and builds the tree from both tables.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmProvinceChoose 的摘要说明。
	/// </summary>
	public class frmProvinceChoose : frmSuperChild6
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Both tables are only read here. The Provinces table style from CreateStyles takes effect
		/// only if the province table is named Provinces.
		/// </summary>
		private DataTable countrys=null;
		private DataTable provinces=null;

		public frmProvinceChoose(DataTable iCountrys, DataTable iProvinces)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			countrys=iCountrys;
			provinces=iProvinces;
		}

		public frmProvinceChoose(DataTable iCountrys, DataTable iProvinces, DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			countrys=iCountrys;
			provinces=iProvinces;
			// With a row supplied, both ways of choosing also write the name into its ProvinceName
			// column, so that column must exist.
			dr=iDr;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProvinceChoose));
            this.dg.BeginInit();
            this.gb.Name = "gb";
            this.gb.Visible = true;
            this.rb1.Name = "rb1";
            this.rb2.Name = "rb2";
            this.dg.CaptionText = "                     省份列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择省份");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            this.pn.Name = "pn";
            this.tv.Name = "tv";
            this.tt.SetToolTip(this.tv, "点击选定节点");
            this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.txtText.Name = "txtText";
            this.lblText.Name = "lblText";
            this.btnExpandAll.Name = "btnExpandAll";
            this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
            this.btnCancel.Name = "btnCancel";
            this.txtTag.Name = "txtTag";
            this.lblTag.Name = "lblTag";
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(360, 405);
            this.Name = "frmProvinceChoose";
            this.Text = "选择省份";
            this.Load += new System.EventHandler(this.frmProvinceChoose_Load);
            this.dg.EndInit();
        }
		#endregion

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new System.Windows.Forms.DataGridTableStyle();
			ts1.MappingName="Provinces";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgcolc = new System.Windows.Forms.DataGridTextBoxColumn();
			dgcolc.HeaderText = "省份名称";
			dgcolc.MappingName = "ProvinceName";
			dgcolc.Width=115;
			dgcolc.NullText="";
			dgcolc.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgct1 = new System.Windows.Forms.DataGridTextBoxColumn();
			dgct1.HeaderText = "国家名称";
			dgct1.MappingName = "CountryName";
			dgct1.Width=115;
			dgct1.NullText="";
			dgct1.Alignment=HorizontalAlignment.Left;

			ts1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {dgcolc,dgct1});
			dg.TableStyles.Add(ts1);
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Column 0 is ProvinceName because CreateStyles adds it first. The grid is
				// read-only, so a double-click selects a row rather than editing it.
				if(dr==null)
					Business.Assist.ProvinceName=dg[dg.CurrentCell.RowNumber,0].ToString();
				else
				{
					dr["ProvinceName"]=dg[dg.CurrentCell.RowNumber,0].ToString();
					Business.Assist.ProvinceName=dg[dg.CurrentCell.RowNumber,0].ToString();
				}
				this.Close();
			}
			catch(Exception error)
			{
				error=null;
			}
		}

		private void frmProvinceChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dv = new DataView(provinces);
				CreateStyles(this.dg);
				this.dg.DataSource=dv;
				this.dg.ReadOnly=true;

				AddOtherTreeNodes(this.tv,countrys,"CountryName",provinces,"ProvinceName",18,19,20);
				this.tv.ExpandAll();			
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The name always comes from txtText, which tv_MouseDown fills only for leaf nodes
				// other than the 其他 node.
				if(this.txtTag.Text!=""||this.txtText.Text!="")
				{
					if(dr==null)
						Business.Assist.ProvinceName=this.txtText.Text;
					else
					{
						dr["ProvinceName"]=this.txtText.Text;
						Business.Assist.ProvinceName=this.txtText.Text;
					}
					this.Close();
				}
				else
					System.Windows.Forms.MessageBox.Show("请选择省份！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		protected override void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			try
			{
				if(((TreeView)sender).GetNodeAt(e.X,e.Y)!=null)
				{
					// Every click on a node first clears the text. Clicking a node with children
					// or the 其他 node therefore leaves nothing chosen, and OK then warns unless
					// txtTag has text.
					this.txtText.Text="";
					if(((TreeView)sender).GetNodeAt(e.X,e.Y).Nodes.Count==0&&((TreeView)sender).GetNodeAt(e.X,e.Y).Text!="其他")
						this.txtText.Text=((TreeView)sender).GetNodeAt(e.X,e.Y).Text;
				}
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
	}
}
