/*
 * Shows a caller-supplied truck type table in a read-only grid, lets the user narrow it by typing
 * part of a name, and returns the double-clicked name. On load, the table is wrapped in a DataView
 * and bound to the grid. Each keystroke in the name box replaces the view's RowFilter. A double
 * click stores the first column of the current row in Assist.TruckTypeName and, when the caller
 * passed a row, writes it there too, then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	///车辆类别选择子窗体。
	/// </summary>
	public class frmTruckTypeChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtTruckTypeName;
		private System.Windows.Forms.Label lblTruckTypeName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The caller owns this table; the form only wraps it in a view on load and never adds or
		/// removes its rows.
		/// </summary>
		private DataTable truckTypes=null;

		public frmTruckTypeChoose(DataTable iTruckTypes)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            truckTypes = iTruckTypes;
		}
		public frmTruckTypeChoose(DataTable iTruckTypes,DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            truckTypes = iTruckTypes;
			// Passing a row here makes a double click also write the chosen name into that row's
			// TruckTypeName column.
			dr = iDr;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckTypeChoose));
            this.txtTruckTypeName = new System.Windows.Forms.TextBox();
            this.lblTruckTypeName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtTruckTypeName);
            this.gbQuery.Controls.Add(this.lblTruckTypeName);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblTruckTypeName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtTruckTypeName, 0);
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
            this.dg.CaptionText = "              车辆类别列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择车辆类别");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtTruckTypeName
            // 
            this.txtTruckTypeName.BackColor = System.Drawing.Color.White;
            this.txtTruckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckTypeName.Location = new System.Drawing.Point(88, 16);
            this.txtTruckTypeName.MaxLength = 50;
            this.txtTruckTypeName.Name = "txtTruckTypeName";
            this.txtTruckTypeName.Size = new System.Drawing.Size(184, 21);
            this.txtTruckTypeName.TabIndex = 74;
            this.txtTruckTypeName.Text = "";
            this.txtTruckTypeName.TextChanged += new System.EventHandler(this.txtTruckTypeName_TextChanged);
            // 
            // lblTruckTypeName
            // 
            this.lblTruckTypeName.Location = new System.Drawing.Point(8, 19);
            this.lblTruckTypeName.Name = "lblTruckTypeName";
            this.lblTruckTypeName.Size = new System.Drawing.Size(80, 16);
            this.lblTruckTypeName.TabIndex = 73;
            this.lblTruckTypeName.Text = "车辆类别名称";
            // 
            // frmTruckTypeChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmTruckTypeChoose";
            this.Text = "选择车辆类别";
            this.Load += new System.EventHandler(this.frmTruckTypeChoose_Load);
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
			// The style applies only when this matches the bound table's name, so the supplied
			// table must be named TruckTypes; with TruckTypeName as the only styled column, grid
			// column 0 is the name the double click reads.
			ts1.MappingName = "TruckTypes";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
		
			DataGridTextBoxColumn TextCol;
		    TextCol = new DataGridTextBoxColumn();
		    TextCol.HeaderText = "车辆类别名称";
		    TextCol.MappingName = "TruckTypeName";
		    TextCol.Width = 230;
			TextCol.NullText = "";
			TextCol.Alignment=HorizontalAlignment.Left;
		    ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{TextCol});
		    dg.TableStyles.Add(ts1);
		}
        #region 事件处理
        private void frmTruckTypeChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Filtering acts on this view, so the caller's table keeps every row no matter
                // what is typed.
                dv = new DataView(truckTypes);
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
                if (dr == null)
                {
                    // Without a caller row, the shared Assist.TruckTypeName is the only place the
                    // choice is recorded.
                    Bralatia.Truck.Business.Assist.TruckTypeName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                }
                else
                {
                    dr["TruckTypeName"] = dg[dg.CurrentCell.RowNumber, 0].ToString();
                    Bralatia.Truck.Business.Assist.TruckTypeName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                }
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void txtTruckTypeName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // dv stays null until Load has run, so text changes before that leave the grid
                // untouched.
                if (dv != null) dv.RowFilter = GetRowFilterString("TruckTypeName", txtTruckTypeName.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        private void btnQueryClear_Click(object sender, System.EventArgs e)
        {
            // Emptying the box raises TextChanged, which rebuilds the filter through the same path
            // as typing.
            this.txtTruckTypeName.Text = "";
        }
	}
}
