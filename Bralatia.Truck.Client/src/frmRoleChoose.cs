/*
 * Lets the user pick one role from a DataTable the caller passes in. The table is wrapped in a
 * view and shown read-only in a grid, and the two text boxes narrow the list by role number and
 * role name as the user types. A double-click copies the chosen row's number and name into the
 * static Assist.RoleId and Assist.RoleName, then closes the form. When the form is built with a
 * DataRow, the chosen number is also written into that row's RoleId column. The grid is bound only
 * in the Load handler, so filtering and choosing work only after the form has loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	public class frmRoleChoose : frmSuperChild3Child0
    {
        private System.Windows.Forms.TextBox txtRoleId;
        private System.Windows.Forms.Label lblRoleId;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.Label lblRoleName;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the caller's table by reference, so the view built on it in Load reads the
        /// caller's rows directly.
        /// </summary>
        private DataTable roles = null;

		public frmRoleChoose(DataTable iRoles)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            roles = iRoles;
		}

        //显示具体信息，选择角色
        public frmRoleChoose(DataTable iRoles, DataRow iDr)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            roles = iRoles;
            // Stores the row whose RoleId the double-click handler overwrites with the chosen role
            // number.
            dr=iDr;
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRoleChoose));
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.txtRoleId = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.lblRoleId = new System.Windows.Forms.Label();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtRoleName);
            this.gbQuery.Controls.Add(this.txtRoleId);
            this.gbQuery.Controls.Add(this.lblRoleName);
            this.gbQuery.Controls.Add(this.lblRoleId);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(400, 48);
            this.gbQuery.Controls.SetChildIndex(this.lblRoleId, 0);
            this.gbQuery.Controls.SetChildIndex(this.lblRoleName, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtRoleId, 0);
            this.gbQuery.Controls.SetChildIndex(this.txtRoleName, 0);
            this.gbQuery.Controls.SetChildIndex(this.btnQueryClear, 0);
            // 
            // btnQueryClear
            // 
            this.btnQueryClear.Location = new System.Drawing.Point(368, 16);
            this.btnQueryClear.Name = "btnQueryClear";
            this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
            this.btnQueryClear.Click += new System.EventHandler(this.btnQueryClear_Click);
            // 
            // txtNavigation
            // 
            this.txtNavigation.Location = new System.Drawing.Point(448, 312);
            this.txtNavigation.Name = "txtNavigation";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(464, 264);
            this.lblNavigation.Name = "lblNavigation";
            // 
            // dg
            // 
            this.dg.CaptionText = "                           角色列表";
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(400, 275);
            this.tt.SetToolTip(this.dg, "双击选择角色");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtRoleName
            // 
            this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleName.Location = new System.Drawing.Point(248, 16);
            this.txtRoleName.MaxLength = 50;
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(128, 21);
            this.txtRoleName.TabIndex = 63;
            this.txtRoleName.Text = "";
            this.txtRoleName.TextChanged += new System.EventHandler(this.txtRoleName_TextChanged);
            // 
            // txtRoleId
            // 
            this.txtRoleId.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoleId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleId.Location = new System.Drawing.Point(64, 16);
            this.txtRoleId.MaxLength = 16;
            this.txtRoleId.Name = "txtRoleId";
            this.txtRoleId.Size = new System.Drawing.Size(120, 21);
            this.txtRoleId.TabIndex = 64;
            this.txtRoleId.Text = "";
            this.txtRoleId.TextChanged += new System.EventHandler(this.txtRoleId_TextChanged);
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(192, 19);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.TabIndex = 62;
            this.lblRoleName.Text = "角色名称";
            // 
            // lblRoleId
            // 
            this.lblRoleId.Location = new System.Drawing.Point(8, 19);
            this.lblRoleId.Name = "lblRoleId";
            this.lblRoleId.TabIndex = 61;
            this.lblRoleId.Text = "角色编号";
            // 
            // frmRoleChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(410, 343);
            this.Name = "frmRoleChoose";
            this.Text = "选择角色";
            this.Load += new System.EventHandler(this.frmRoleChoose_Load);
            this.gbQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
		#endregion

        private void CreateStyles(DataGrid dg) 
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            // The style takes effect only for a table named Roles, so the DataTable passed in must
            // carry that TableName. Otherwise the grid falls back to showing every column with
            // default headers.
            ts.MappingName = "Roles" ;
            ts.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn c1 = new DataGridTextBoxColumn() ;
            c1.HeaderText = "角色编号";
            c1.MappingName = "RoleId" ;
            c1.Width = 105;
            c1.NullText = "";
            c1.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn() ;
            c2.HeaderText = "角色名称";
            c2.MappingName = "RoleName";
            c2.Width = 130;
            c2.NullText = "";
            c2.Alignment = HorizontalAlignment.Left;

            ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {c1, c2});

            dg.TableStyles.Add(ts);
        }

        private void frmRoleChoose_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The view is kept so the two TextChanged handlers can set its RowFilter; they do
                // nothing until it exists.
                dv = new DataView(roles) ;
                CreateStyles(dg) ;
                dg.DataSource = dv;
                    dg.ReadOnly=true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //鼠标双击时选择角色
        private void dg_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (dr==null)
                {
                    // Grid columns 0 and 1 follow the column order set in CreateStyles: RoleId,
                    // then RoleName. They are read from the current row of the filtered view.
                    Bralatia.Truck.Business.Assist.RoleId=dg[dg.CurrentCell.RowNumber,0].ToString();
                    Bralatia.Truck.Business.Assist.RoleName=dg[dg.CurrentCell.RowNumber,1].ToString();
                }
                else
                {
                    dr["RoleId"]=dg[dg.CurrentCell.RowNumber,0].ToString();
                    Bralatia.Truck.Business.Assist.RoleId=dg[dg.CurrentCell.RowNumber,0].ToString();
                    Bralatia.Truck.Business.Assist.RoleName=dg[dg.CurrentCell.RowNumber,1].ToString();
                }
                this.Close();
            }
            catch(Exception)
            {
            }
        }

        private void txtRoleId_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (dv!=null)
                {
                    // Both boxes are passed on every change, so editing either one rebuilds a
                    // single filter from the current text of both.
                    dv.RowFilter=GetRowFilterString("RoleId",txtRoleId.Text,"RoleName",txtRoleName.Text);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtRoleName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (dv!=null)
                {
                    dv.RowFilter=GetRowFilterString("RoleId",txtRoleId.Text,"RoleName",txtRoleName.Text);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnQueryClear_Click(object sender, System.EventArgs e)
        {
            // Clearing the boxes raises their TextChanged handlers when they held text, and those
            // handlers rebuild the filter from the now-empty boxes.
            txtRoleId.Text = "";
            txtRoleName.Text = "";
        }
	}
}
