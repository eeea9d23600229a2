/*
 * Lets the user pick one truck status from a table handed in by the caller. The table is kept
 * until Load, which wraps it in a DataView, gives the grid a single read-only name column and
 * binds the view. Each edit of the name box rebuilds the view's RowFilter, and the clear button
 * empties the box so the filter runs again. A double-click writes the first grid column of the
 * current row into the static Assist.TruckStatusName and closes the form, so the pick outlives the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	///车辆状态选择子窗体。
	/// </summary>
	public class frmTruckStatusChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckStatusName;
		private System.Windows.Forms.Label lblTruckStatusName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Only a reference is kept; filtering works through a DataView over it, so the table's
		/// rows are not changed here.
		/// </summary>
		private DataTable truckStatuses=null;

		public frmTruckStatusChoose(DataTable iTruckStatuses)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            truckStatuses = iTruckStatuses;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckStatusChoose));
            this.txtTruckStatusName = new System.Windows.Forms.TextBox();
            this.lblTruckStatusName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtTruckStatusName);
            this.gbQuery.Controls.Add(this.lblTruckStatusName);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblTruckStatusName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtTruckStatusName, 0);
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
            this.dg.CaptionText = "              车辆状态列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择车辆状态");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtTruckStatusName
            // 
            this.txtTruckStatusName.BackColor = System.Drawing.Color.White;
            this.txtTruckStatusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckStatusName.Location = new System.Drawing.Point(88, 16);
            this.txtTruckStatusName.MaxLength = 50;
            this.txtTruckStatusName.Name = "txtTruckStatusName";
            this.txtTruckStatusName.Size = new System.Drawing.Size(184, 21);
            this.txtTruckStatusName.TabIndex = 74;
            this.txtTruckStatusName.Text = "";
            this.txtTruckStatusName.TextChanged += new System.EventHandler(this.txtTruckStatusName_TextChanged);
            // 
            // lblTruckStatusName
            // 
            this.lblTruckStatusName.Location = new System.Drawing.Point(8, 19);
            this.lblTruckStatusName.Name = "lblTruckStatusName";
            this.lblTruckStatusName.Size = new System.Drawing.Size(80, 16);
            this.lblTruckStatusName.TabIndex = 73;
            this.lblTruckStatusName.Text = "车辆状态名称";
            // 
            // frmTruckStatusChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmTruckStatusChoose";
            this.Text = "选择车辆状态";
            this.Load += new System.EventHandler(this.frmTruckStatusChoose_Load);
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
			// The DataGrid applies this style only when the bound table's name equals the mapping
			// name, so the passed table must be named TruckStatuses.
			ts1.MappingName = "TruckStatuses";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
		
			DataGridTextBoxColumn TextCol;
		    TextCol = new DataGridTextBoxColumn();
		    TextCol.HeaderText = "车辆状态名称";
		    TextCol.MappingName = "TruckStatusName";
		    TextCol.Width = 230;
			TextCol.NullText = "";
			TextCol.Alignment=HorizontalAlignment.Left;
		    ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{TextCol});
		    dg.TableStyles.Add(ts1);
		}
        #region 事件处理
        private void frmTruckStatusChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                dv = new DataView(truckStatuses);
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
                // Column 0 is the only styled column, the status name. Any failure here, such as
                // there being no current cell, is caught and leaves the form open.
                Bralatia.Truck.Business.Assist.TruckStatusName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void txtTruckStatusName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (dv != null) dv.RowFilter = GetRowFilterString("TruckStatusName", txtTruckStatusName.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        private void btnQueryClear_Click(object sender, System.EventArgs e)
        {
            this.txtTruckStatusName.Text = "";
        }
	}
}
