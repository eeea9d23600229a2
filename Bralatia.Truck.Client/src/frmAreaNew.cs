/*
 * Dialog that collects the level code and name of a new area under a given parent and hands the
 * result back through static Assist properties. The constructor shows the parent's code and name.
 * On OK the full code is built by putting the parent code in front of the chosen level code, and
 * the window closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 新增下级地点：编号 = 上级编号 + 本级编号，结果经 Assist.AreaId、AreaName、AreaParentId 返回，
	/// AreaId 为空表示取消。
	/// </summary>
	public class frmAreaNew : frmSuperChild8
	{
		private System.ComponentModel.Container components = null;
		//上级地点编号
		private string areaParentId = "";

		public frmAreaNew(Assist iAssist,string iAreaParentId,string iAreaParentName)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			assist = iAssist;
			areaParentId = iAreaParentId;
			txtSuperId.Text = iAreaParentId;
			txtSuperName.Text = iAreaParentName;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAreaNew));
			// 
			// btnOk
			// 
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmAreaNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(224, 165);
			this.Name = "frmAreaNew";
			this.Text = "新增下级地点";
			this.Load += new System.EventHandler(this.frmAreaNew_Load);
		}
		#endregion

		private void frmAreaNew_Load(object sender, System.EventArgs e)
		{
			//本级编号：001～999
			AddComboBoxItems(cboId);
		}

		//确认：编号和名称都不能为空
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(CheckNew(cboId,txtName))
			{
				// Example: parent "001" with level code "002" chosen gives "001002", so each level
				// down adds the level code to the right.
				Assist.AreaId = areaParentId + cboId.Text;
				Assist.AreaName = txtName.Text;
				Assist.AreaParentId = areaParentId;
				this.Close();
			}
		}
	}
}
