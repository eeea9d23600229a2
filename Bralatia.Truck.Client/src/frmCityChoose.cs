/*
 * Lets the user pick a city, either by double-clicking a row in a read-only grid of cities or by
 * clicking a leaf in a tree of countries, provinces and cities and pressing OK. The three tables
 * come in through the constructor; the load handler binds the city table to the grid and builds
 * the tree from all three. The chosen name is written to the static Business.Assist.CityName. When
 * the constructor was given a DataRow, the name also goes into that row's CityName column, and the
 * form then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 城市选择：
	/// 省份、城市的选择.
	/// </summary>
	public class frmCityChoose : frmSuperChild6
	{
		private System.ComponentModel.Container components = null;
		public frmCityChoose(DataTable iCountrys, DataTable iProvinces, DataTable iCitys)
		{
			InitializeComponent();
			this.countrys = iCountrys;
			this.provinces = iProvinces;
			this.citys = iCitys;
		}
		public frmCityChoose(DataTable iCountrys, DataTable iProvinces, DataTable iCitys, DataRow iDr)
		{
			InitializeComponent();
			this.countrys = iCountrys;
			this.provinces = iProvinces;
			this.citys = iCitys;
			this.dr = iDr;
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Source tables for the grid and tree, kept from the constructor until the load handler
		/// uses them.
		/// </summary>
		DataTable countrys = null, provinces = null, citys = null;
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCityChoose));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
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
			this.dg.CaptionText = "                     城市列表";
			this.dg.Name = "dg";
			this.tt.SetToolTip(this.dg, "双击选择城市");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// tv
			// 
			this.tv.Name = "tv";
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
			// frmCityChoose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 405);
			this.Name = "frmCityChoose";
			this.Text = "选择城市";
			this.Load += new System.EventHandler(this.frmCityChoose_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}

		#endregion
		
		/// <summary>
		/// Column 0 is the city name, which the double-click handler reads with dg[row, 0]; this
		/// style applies only to a table named Citys.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = "Citys";
			tableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);
				
			DataGridTextBoxColumn cityName = new DataGridTextBoxColumn();
			cityName.HeaderText = "城市名称";
			cityName.MappingName = "CityName";
			cityName.Width = 115;
			cityName.NullText = "";
			cityName.Alignment = HorizontalAlignment.Left;
				
			DataGridTextBoxColumn provinceName = new DataGridTextBoxColumn();
			provinceName.HeaderText = "省份名称";
			provinceName.MappingName = "ProvinceName";
			provinceName.Width = 115;
			provinceName.NullText = "";
			provinceName.Alignment = HorizontalAlignment.Left;
				
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cityName, provinceName});

			dg.TableStyles.Add(tableStyle);
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Without a target row only the static CityName is set; with one, the row is
				// updated as well.
				if (this.dr == null)
				{
					Business.Assist.CityName = dg[dg.CurrentCell.RowNumber, 0].ToString();
				}
				else
				{   
					this.dr["CityName"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
					Business.Assist.CityName = dg[dg.CurrentCell.RowNumber, 0].ToString();
				}
				this.Close();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void frmCityChoose_Load(object sender, System.EventArgs e)
		{
			try
			{
				DataView dv = new DataView(this.citys);
				this.CreateStyles(dg);
				dg.DataSource = dv;
				// The grid is read-only, so a double-click picks a name rather than starting an
				// edit.
				dg.ReadOnly = true;

				this.AddOtherTreeNodes(this.tv, countrys, "CountryName", provinces, "ProvinceName", citys, "CityName", 18, 19, 20);
				tv.ExpandAll();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The check passes if either txtTag or txtText has text, but only txtText is
				// written.
				if (this.txtTag.Text != "" || this.txtText.Text != "")
				{
					if (this.dr == null)
					{
						Business.Assist.CityName = this.txtText.Text;
					}
					else
					{   
						this.dr["CityName"] = this.txtText.Text;
						Business.Assist.CityName = this.txtText.Text;
					}
					this.Close();
				}
				else
				{
					MessageBox.Show("请选择城市！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// The text box is cleared first, so clicking a branch, empty space or the node
				// named 其他 leaves no selection; only leaf nodes with another name fill it.
				this.txtText.Text = "";
				if (((TreeView)sender).GetNodeAt(e.X, e.Y) != null && ((TreeView)sender).GetNodeAt(e.X, e.Y).Nodes.Count == 0 &&  ((TreeView)sender).GetNodeAt(e.X, e.Y).Text != "其他")
				{
					this.txtText.Text = ((TreeView)sender).GetNodeAt(e.X, e.Y).Text;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
