/*
 * Defines a child window on top of frmSuper and builds its layout in InitializeComponent: a
 * toolbar with four buttons, a tree view, a read-only ID and name group, a query box and a
 * read-only navigation box. The toolbar and tree view both draw their icons from the inherited
 * image list, which is filled from this form's resources. ZeroButton lets derived windows disable
 * the toolbar's first three buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client 
{
	/// <summary>
	/// frmSuperChild9 的摘要说明。
	/// </summary>
	public class frmSuperChild9 : Bralatia.Truck.Client.frmSuper
	{
		/// <summary>
		/// Derived windows reach these controls directly, so renaming or removing one breaks those
		/// windows.
		/// </summary>
		protected System.Windows.Forms.ToolBar tb;
		protected System.Windows.Forms.ToolBarButton tbSave;
		protected System.Windows.Forms.ToolBarButton tbCancel;
		protected System.Windows.Forms.ToolBarButton tbPrint;
		protected System.Windows.Forms.ToolBarButton tbExit;
		protected System.Windows.Forms.TreeView tv;
		protected System.Windows.Forms.GroupBox gbBasicInfo;
		protected System.Windows.Forms.TextBox txtName;
		protected System.Windows.Forms.Label lblName;
		protected System.Windows.Forms.TextBox txtId;
		protected System.Windows.Forms.Label lblId;
		protected System.Windows.Forms.Label lblNavigation;
		/// <summary>
		/// Read-only, so users cannot type in it and only code can set its text.
		/// </summary>
		protected System.Windows.Forms.TextBox txtNavigation;
		protected System.Windows.Forms.TextBox txtQuery;
		protected System.Windows.Forms.Label lblQuery;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The il image list must already exist when InitializeComponent runs, because its image
		/// stream is assigned there.
		/// </summary>
		public frmSuperChild9()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the component container; finalization skips
			// it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false, so the base form always releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild9));
            this.tb = new System.Windows.Forms.ToolBar();
            this.tbSave = new System.Windows.Forms.ToolBarButton();
            this.tbCancel = new System.Windows.Forms.ToolBarButton();
            this.tbPrint = new System.Windows.Forms.ToolBarButton();
            this.tbExit = new System.Windows.Forms.ToolBarButton();
            this.tv = new System.Windows.Forms.TreeView();
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.txtNavigation = new System.Windows.Forms.TextBox();
            this.lblNavigation = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.lblQuery = new System.Windows.Forms.Label();
            this.gbBasicInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // tb
            // 
            this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                  this.tbSave,
                                                                                  this.tbCancel,
                                                                                  this.tbPrint,
                                                                                  this.tbExit});
            this.tb.DropDownArrows = true;
            this.tb.ImageList = this.il;
            this.tb.Location = new System.Drawing.Point(0, 0);
            this.tb.Name = "tb";
            this.tb.ShowToolTips = true;
            this.tb.Size = new System.Drawing.Size(790, 42);
            this.tb.TabIndex = 53;
            // 
            // tbSave
            // 
            this.tbSave.ImageIndex = 6;
            this.tbSave.Tag = "tbSave";
            this.tbSave.Text = "保存";
            this.tbSave.ToolTipText = "保存";
            // 
            // tbCancel
            // 
            this.tbCancel.ImageIndex = 7;
            this.tbCancel.Tag = "tbCancel";
            this.tbCancel.Text = "取消";
            this.tbCancel.ToolTipText = "取消";
            // 
            // tbPrint
            // 
            this.tbPrint.ImageIndex = 8;
            this.tbPrint.Tag = "tbPrint";
            this.tbPrint.Text = "打印";
            this.tbPrint.ToolTipText = "打印";
            // 
            // tbExit
            // 
            this.tbExit.ImageIndex = 9;
            this.tbExit.Tag = "tbExit";
            this.tbExit.Text = "退出";
            this.tbExit.ToolTipText = "退出";
            // 
            // tv
            // 
            this.tv.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv.ImageList = this.il;
            this.tv.Location = new System.Drawing.Point(8, 48);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(144, 456);
            this.tv.TabIndex = 67;
            // 
            // gbBasicInfo
            // 
            this.gbBasicInfo.Controls.Add(this.txtName);
            this.gbBasicInfo.Controls.Add(this.lblName);
            this.gbBasicInfo.Controls.Add(this.txtId);
            this.gbBasicInfo.Controls.Add(this.lblId);
            this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBasicInfo.Location = new System.Drawing.Point(160, 48);
            this.gbBasicInfo.Name = "gbBasicInfo";
            this.gbBasicInfo.Size = new System.Drawing.Size(624, 48);
            this.gbBasicInfo.TabIndex = 72;
            this.gbBasicInfo.TabStop = false;
            this.gbBasicInfo.Text = "基本信息";
            // 
            // txtQuery
            // 
            this.txtQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuery.Location = new System.Drawing.Point(224, 480);
            this.txtQuery.MaxLength = 16;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(120, 21);
            this.txtQuery.TabIndex = 76;
            this.txtQuery.Text = "";
            // 
            // txtNavigation
            // 
            this.txtNavigation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNavigation.Location = new System.Drawing.Point(656, 480);
            this.txtNavigation.Name = "txtNavigation";
            this.txtNavigation.ReadOnly = true;
            this.txtNavigation.Size = new System.Drawing.Size(120, 21);
            this.txtNavigation.TabIndex = 49;
            this.txtNavigation.Text = "";
            this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(600, 480);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(56, 16);
            this.lblNavigation.TabIndex = 48;
            this.lblNavigation.Text = "记录导航";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(248, 16);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(120, 21);
            this.txtName.TabIndex = 5;
            this.txtName.Text = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(192, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 19);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "记录名称";
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Location = new System.Drawing.Point(64, 16);
            this.txtId.MaxLength = 16;
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(120, 21);
            this.txtId.TabIndex = 3;
            this.txtId.Text = "";
            // 
            // lblId
            // 
            this.lblId.Location = new System.Drawing.Point(8, 19);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(72, 16);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "记录编号";
            // 
            // lblQuery
            // 
            this.lblQuery.Location = new System.Drawing.Point(168, 483);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(72, 16);
            this.lblQuery.TabIndex = 77;
            this.lblQuery.Text = "记录查找";
            this.lblQuery.Visible = false;
            // 
            // frmSuperChild9
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Controls.Add(this.txtQuery);
            this.Controls.Add(this.lblQuery);
            this.Controls.Add(this.gbBasicInfo);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.tb);
            this.Controls.Add(this.txtNavigation);
            this.Controls.Add(this.lblNavigation);
            this.Name = "frmSuperChild9";
            this.Text = "子窗体9";
            this.gbBasicInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Disables the first three buttons by position, not by name. Given the order in which they
		/// are added to tb, these are Save, Cancel and Print, and Exit stays enabled. Reordering
		/// the toolbar's buttons changes what this disables. Throws if the passed toolbar has fewer
		/// than three buttons.
		/// </summary>
		protected virtual void ZeroButton(System.Windows.Forms.ToolBar tb)
		{
			tb.Buttons[0].Enabled=false;
			tb.Buttons[1].Enabled=false;
			tb.Buttons[2].Enabled=false;
		}
	}
}
