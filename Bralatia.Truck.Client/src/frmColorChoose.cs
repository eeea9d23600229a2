/*
 * Shows the passed-in color table in a read-only grid, narrows it as the user types in the name
 * box, and on double-click stores the chosen name in the static Assist.ColorName before closing.
 * The choice comes back through that static field rather than a return value. The view dv is
 * created in Load, and both the filter and the grid depend on it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	///车辆颜色选择子窗体。
	/// </summary>
	public class frmColorChoose : Bralatia.Truck.Client.frmSuperChild3Child0
	{
		private System.Windows.Forms.TextBox txtColorName;
		private System.Windows.Forms.Label lblColorName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataTable colors=null;

		public frmColorChoose(DataTable iColors)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            colors = iColors;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmColorChoose));
            this.txtColorName = new System.Windows.Forms.TextBox();
            this.lblColorName = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtColorName);
            this.gbQuery.Controls.Add(this.lblColorName);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Controls.SetChildIndex(this.lblColorName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtColorName, 0);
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
            this.dg.CaptionText = "              颜色列表";
            this.dg.Name = "dg";
            this.tt.SetToolTip(this.dg, "双击选择颜色");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtColorName
            // 
            this.txtColorName.BackColor = System.Drawing.Color.White;
            this.txtColorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtColorName.Location = new System.Drawing.Point(88, 16);
            this.txtColorName.MaxLength = 50;
            this.txtColorName.Name = "txtColorName";
            this.txtColorName.Size = new System.Drawing.Size(184, 21);
            this.txtColorName.TabIndex = 74;
            this.txtColorName.Text = "";
            this.txtColorName.TextChanged += new System.EventHandler(this.txtColorName_TextChanged);
            // 
            // lblColorName
            // 
            this.lblColorName.Location = new System.Drawing.Point(8, 19);
            this.lblColorName.Name = "lblColorName";
            this.lblColorName.Size = new System.Drawing.Size(80, 16);
            this.lblColorName.TabIndex = 73;
            this.lblColorName.Text = "颜色名称";
            // 
            // frmColorChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(306, 343);
            this.Name = "frmColorChoose";
            this.Text = "选择颜色";
            this.Load += new System.EventHandler(this.frmColorChoose_Load);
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
			// The style is applied only if the bound table's TableName is "Colors". Otherwise the
			// grid shows the raw columns.
			ts1.MappingName = "Colors";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
		
			DataGridTextBoxColumn TextCol;
		    TextCol = new DataGridTextBoxColumn();
		    TextCol.HeaderText = "颜色名称";
		    TextCol.MappingName = "ColorName";
		    TextCol.Width = 230;
			TextCol.NullText = "";
			TextCol.Alignment=HorizontalAlignment.Left;
		    // ColorName is the only column, so the double-click handler reads the name at column
		    // index 0.
		    ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{TextCol});
		    dg.TableStyles.Add(ts1);
		}
        #region 事件处理
        private void frmColorChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // dv is assigned only here, which is why the text-changed handler checks it for
                // null.
                dv = new DataView(colors);
                CreateStyles(dg);
                dg.DataSource = dv;
                // Read-only so that a double-click picks a row instead of starting a cell edit.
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
                // If reading the current cell throws, the exception is ignored and the form stays
                // open.
                Bralatia.Truck.Business.Assist.ColorName = dg[dg.CurrentCell.RowNumber, 0].ToString();
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        private void txtColorName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (dv != null) dv.RowFilter = GetRowFilterString("ColorName", txtColorName.Text);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        private void btnQueryClear_Click(object sender, System.EventArgs e)
        {
            // Setting the text raises TextChanged, which re-applies the filter with an empty
            // value.
            this.txtColorName.Text = "";
        }
	}
}
