/*
 * Builds a small fixed-size dialog: a group box holds the parent's number and name in read-only
 * tinted boxes, a drop-down list for this level's number, and a text box for this level's name,
 * with OK and Cancel buttons below. The constructor lays out every control once. Cancel closes the
 * form, while OK is only the form's accept button and has no click handler here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSuperChild8 窗体模板。
	/// </summary>
	public class frmSuperChild8 : frmSuper
	{
		#region 通用组件定义//

		protected System.Windows.Forms.GroupBox gb;

		protected System.Windows.Forms.TextBox txtName;
		/// <summary>
		/// DropDownList style, so only entries added to Items can be picked; nothing fills it here,
		/// so it starts empty.
		/// </summary>
		protected System.Windows.Forms.ComboBox cboId;
		protected System.Windows.Forms.Label lblName;
		protected System.Windows.Forms.Label lblId;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnOk;

		protected System.Windows.Forms.TextBox txtSuperName;
		protected System.Windows.Forms.Label lblSuperName;
		protected System.Windows.Forms.Label lblSuperId;
		protected System.Windows.Forms.TextBox txtSuperId;
		private System.ComponentModel.Container components = null;

		public frmSuperChild8()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild8));
			this.gb = new System.Windows.Forms.GroupBox();
			this.txtSuperId = new System.Windows.Forms.TextBox();
			this.txtSuperName = new System.Windows.Forms.TextBox();
			this.lblSuperName = new System.Windows.Forms.Label();
			this.lblSuperId = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.cboId = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblId = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.gb.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gb
			// 
			this.gb.Controls.Add(this.txtSuperId);
			this.gb.Controls.Add(this.txtSuperName);
			this.gb.Controls.Add(this.lblSuperName);
			this.gb.Controls.Add(this.lblSuperId);
			this.gb.Controls.Add(this.txtName);
			this.gb.Controls.Add(this.cboId);
			this.gb.Controls.Add(this.lblName);
			this.gb.Controls.Add(this.lblId);
			this.gb.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb.Location = new System.Drawing.Point(8, 8);
			this.gb.Name = "gb";
			this.gb.Size = new System.Drawing.Size(208, 120);
			this.gb.TabIndex = 83;
			this.gb.TabStop = false;
			this.gb.Text = "新增记录";
			// 
			// txtSuperId
			// 
			this.txtSuperId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtSuperId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSuperId.Location = new System.Drawing.Point(64, 16);
			this.txtSuperId.MaxLength = 50;
			this.txtSuperId.Name = "txtSuperId";
			this.txtSuperId.ReadOnly = true;
			this.txtSuperId.Size = new System.Drawing.Size(136, 21);
			this.txtSuperId.TabIndex = 84;
			this.txtSuperId.Text = "";
			// 
			// txtSuperName
			// 
			this.txtSuperName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtSuperName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSuperName.Location = new System.Drawing.Point(64, 40);
			this.txtSuperName.MaxLength = 50;
			this.txtSuperName.Name = "txtSuperName";
			this.txtSuperName.ReadOnly = true;
			this.txtSuperName.Size = new System.Drawing.Size(136, 21);
			this.txtSuperName.TabIndex = 83;
			this.txtSuperName.Text = "";
			// 
			// lblSuperName
			// 
			this.lblSuperName.Location = new System.Drawing.Point(8, 43);
			this.lblSuperName.Name = "lblSuperName";
			this.lblSuperName.Size = new System.Drawing.Size(80, 19);
			this.lblSuperName.TabIndex = 82;
			this.lblSuperName.Text = "上级名称";
			// 
			// lblSuperId
			// 
			this.lblSuperId.Location = new System.Drawing.Point(8, 19);
			this.lblSuperId.Name = "lblSuperId";
			this.lblSuperId.Size = new System.Drawing.Size(80, 16);
			this.lblSuperId.TabIndex = 80;
			this.lblSuperId.Text = "上级编号";
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.Color.White;
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Location = new System.Drawing.Point(64, 88);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(136, 21);
			this.txtName.TabIndex = 79;
			this.txtName.Text = "";
			// 
			// cboId
			// 
			this.cboId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboId.Location = new System.Drawing.Point(64, 64);
			this.cboId.Name = "cboId";
			this.cboId.Size = new System.Drawing.Size(136, 20);
			this.cboId.TabIndex = 77;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 91);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 19);
			this.lblName.TabIndex = 78;
			this.lblName.Text = "本级名称";
			// 
			// lblId
			// 
			this.lblId.Location = new System.Drawing.Point(8, 67);
			this.lblId.Name = "lblId";
			this.lblId.Size = new System.Drawing.Size(80, 16);
			this.lblId.TabIndex = 76;
			this.lblId.Text = "本级编号";
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(119, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 82;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(31, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 81;
			this.btnOk.Tag = "";
			this.btnOk.Text = "确认";
			// 
			// frmSuperChild8
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(224, 165);
			this.Controls.Add(this.gb);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Name = "frmSuperChild8";
			this.Text = "子窗体8";
			this.gb.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion//

		#region 操作逻辑//

		/// <summary>
		/// Protected, so derived forms can reach it.
		/// </summary>
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion//
	}
}
