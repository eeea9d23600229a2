/*
 * Picker window that lists business lines from a DataTable passed in by the caller and filters
 * them by name as the user types. The double-clicked name is returned through the static
 * Assist.BusinessLineName and the window closes. The table is wrapped in a DataView held in the
 * inherited dv field, so the grid and the name filter share one view. The grid's table style
 * decides which column is shown and how wide it is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	///经营线路选择子窗体。
	/// </summary>
	public class frmBusinessLineChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtBusinessLineName;
		private System.Windows.Forms.Label lblBusinessLineName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataTable businessLines=null;

		public frmBusinessLineChoose(DataTable iBusinessLines)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            businessLines = iBusinessLines;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBusinessLineChoose));
            this.txtBusinessLineName = new System.Windows.Forms.TextBox();
            this.lblBusinessLineName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtBusinessLineName);
            this.gbQuery.Controls.Add(this.lblBusinessLineName);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblBusinessLineName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtBusinessLineName, 0);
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
            this.dg.CaptionText = "              经营线路列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择经营线路");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtBusinessLineName
            // 
            this.txtBusinessLineName.BackColor = System.Drawing.Color.White;
            this.txtBusinessLineName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusinessLineName.Location = new System.Drawing.Point(88, 16);
            this.txtBusinessLineName.MaxLength = 50;
            this.txtBusinessLineName.Name = "txtBusinessLineName";
            this.txtBusinessLineName.Size = new System.Drawing.Size(184, 21);
            this.txtBusinessLineName.TabIndex = 74;
            this.txtBusinessLineName.Text = "";
            this.txtBusinessLineName.TextChanged += new System.EventHandler(this.txtBusinessLineName_TextChanged);
            // 
            // lblBusinessLineName
            // 
            this.lblBusinessLineName.Location = new System.Drawing.Point(8, 19);
            this.lblBusinessLineName.Name = "lblBusinessLineName";
            this.lblBusinessLineName.Size = new System.Drawing.Size(80, 16);
            this.lblBusinessLineName.TabIndex = 73;
            this.lblBusinessLineName.Text = "经营线路名称";
            // 
            // frmBusinessLineChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmBusinessLineChoose";
            this.Text = "选择经营线路";
            this.Load += new System.EventHandler(this.frmBusinessLineChoose_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
		#endregion
		/*
		 *create the style of dg
		 */
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			// Must equal the TableName of the table given to the constructor, or the grid ignores
			// this style and shows the table's own columns.
			ts1.MappingName = "BusinessLines";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
		
			DataGridTextBoxColumn TextCol;
		    TextCol = new DataGridTextBoxColumn();
		    TextCol.HeaderText = "经营线路名称";
		    TextCol.MappingName = "BusinessLineName";
		    TextCol.Width = 230;
			TextCol.NullText = "";
			TextCol.Alignment=HorizontalAlignment.Left;
		    ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{TextCol});
		    dg.TableStyles.Add(ts1);
		}
        #region 事件处理
        private void frmBusinessLineChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The view is made only at load; txtBusinessLineName_TextChanged checks dv for
                // null so a text change before this point does nothing.
                dv = new DataView(businessLines);
                CreateStyles(dg);
                dg.DataSource = dv;
                dg.ReadOnly = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dg_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Column 0 is the only styled column, BusinessLineName, so this cell is the name
                // on the current row of the filtered view.
                Bralatia.Truck.Business.Assist.BusinessLineName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void txtBusinessLineName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The filter expression comes from the inherited GetRowFilterString, given the
                // column and the typed text; a bad expression is reported in a message box instead
                // of being thrown.
                if (dv != null) dv.RowFilter = GetRowFilterString("BusinessLineName", txtBusinessLineName.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        private void btnQueryClear_Click(object sender, System.EventArgs e)
        {
            // Clearing the box raises TextChanged when it held text, and the filter is rebuilt
            // from the empty string.
            this.txtBusinessLineName.Text = "";
        }
	}
}
