/*
 * Dialog for a new top-level area. It hides the parent fields and moves the code, name and buttons
 * up into a shorter window. The chosen level code is used as the full code with no prefix.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 新增顶级地点：上级编号为 "-1"（地点树的根），结果经 Assist.AreaId、AreaName、AreaParentId
	/// 返回，AreaId 为空表示取消。
	/// </summary>
	public class frmAreaNewTop : frmSuperChild8
	{
		private System.ComponentModel.Container components = null;

		public frmAreaNewTop(Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			assist = iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAreaNewTop));
			this.gb.SuspendLayout();
			// 
			// gb
			// 
			this.gb.Name = "gb";
			this.gb.Size = new System.Drawing.Size(208, 72);
			// 
			// txtSuperId
			// 
			this.txtSuperId.Name = "txtSuperId";
			this.txtSuperId.Visible = false;
			// 
			// txtSuperName
			// 
			this.txtSuperName.Name = "txtSuperName";
			this.txtSuperName.Visible = false;
			// 
			// lblSuperName
			// 
			this.lblSuperName.Name = "lblSuperName";
			this.lblSuperName.Visible = false;
			// 
			// lblSuperId
			// 
			this.lblSuperId.Name = "lblSuperId";
			this.lblSuperId.Visible = false;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(64, 40);
			this.txtName.Name = "txtName";
			// 
			// cboId
			// 
			this.cboId.Location = new System.Drawing.Point(64, 16);
			this.cboId.Name = "cboId";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 43);
			this.lblName.Name = "lblName";
			// 
			// lblId
			// 
			this.lblId.Location = new System.Drawing.Point(8, 19);
			this.lblId.Name = "lblId";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(119, 88);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(31, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmAreaNewTop
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(224, 117);
			this.Name = "frmAreaNewTop";
			this.Text = "新增顶级地点";
			this.Load += new System.EventHandler(this.frmAreaNewTop_Load);
			this.gb.ResumeLayout(false);
		}
		#endregion

		private void frmAreaNewTop_Load(object sender, System.EventArgs e)
		{
			//本级编号：001～999
			AddComboBoxItems(cboId);
		}

		//确认：编号和名称都不能为空，顶级地点的上级编号为 "-1"
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(CheckNew(cboId,txtName))
			{
				// With no prefix, a top-level code is only the level code, e.g. "003"; its
				// children later get "003" followed by their own level code.
				Assist.AreaId = cboId.Text;
				Assist.AreaName = txtName.Text;
				Assist.AreaParentId = "-1";
				this.Close();
			}
		}
	}
}
