/*
 * Base child form that lays out a flat five-button toolbar (tags tbNew, tbSave, tbCancel, tbPrint,
 * tbExit, with icons from the inherited image list il), a data grid, and a read-only
 * record-navigation box, all protected so derived forms can reuse them. The constructor builds the
 * controls first and only then hooks the grid's ControlAdded event. ZeroButton lets subclasses
 * disable every button but the last by position.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSuperChild2 的摘要说明。
	/// </summary>
	public class frmSuperChild2 : frmSuper
	{
		/// <summary>
		/// These are protected so that derived forms can relabel, hide or enable the shared toolbar
		/// buttons and the grid.
		/// </summary>
		protected System.Windows.Forms.ToolBarButton tbNew;
		protected System.Windows.Forms.ToolBarButton tbSave;
		protected System.Windows.Forms.ToolBarButton tbCancel;
		protected System.Windows.Forms.ToolBarButton tbPrint;
		protected System.Windows.Forms.ToolBarButton tbExit;
		protected System.Windows.Forms.TextBox txtNavigation;
		protected System.Windows.Forms.Label lblNavigation;
		protected System.Windows.Forms.ToolBar tb;
		protected DataGrid dg;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild2()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// This must follow InitializeComponent, because dg is null until then and the
			// subscription would throw NullReferenceException.
			this.dg.ControlAdded += new ControlEventHandler(this.dg_ControlAdded);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing; the base class always gets to
			// clean up afterwards.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild2));
			this.tb = new System.Windows.Forms.ToolBar();
			this.tbNew = new System.Windows.Forms.ToolBarButton();
			this.tbSave = new System.Windows.Forms.ToolBarButton();
			this.tbCancel = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.dg = new System.Windows.Forms.DataGrid();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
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
																				  this.tbNew,
																				  this.tbSave,
																				  this.tbCancel,
																				  this.tbPrint,
																				  this.tbExit});
			this.tb.DropDownArrows = true;
			this.tb.ImageList = this.il;
			this.tb.Location = new System.Drawing.Point(0, 0);
			this.tb.Name = "tb";
			this.tb.ShowToolTips = true;
			this.tb.Size = new System.Drawing.Size(788, 42);
			this.tb.TabIndex = 6;
			// 
			// tbNew
			// 
			this.tbNew.ImageIndex = 4;
			this.tbNew.Tag = "tbNew";
			this.tbNew.Text = "新增";
			this.tbNew.ToolTipText = "新增进货订单";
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
			// dg
			// 
			this.dg.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dg.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dg.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dg.CaptionForeColor = System.Drawing.Color.Black;
			this.dg.DataMember = "";
			this.dg.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg.Location = new System.Drawing.Point(8, 104);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 368);
			this.dg.TabIndex = 61;
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 60;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 16);
			this.lblNavigation.TabIndex = 59;
			this.lblNavigation.Text = "记录导航";
			// 
			// frmSuperChild2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.Controls.Add(this.dg);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tb);
			this.Name = "frmSuperChild2";
			this.Text = "子窗体2";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disables the first four toolbar buttons by position and leaves the fifth (Exit) enabled.
		/// The toolbar passed in must have at least four buttons, or indexing throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		protected virtual void ZeroButton(System.Windows.Forms.ToolBar tb)
		{
			// For this form's own tb, positions 0 to 3 are the buttons tagged tbNew, tbSave,
			// tbCancel and tbPrint, in the order AddRange adds them. Reordering that list changes
			// which buttons get disabled.
			tb.Buttons[0].Enabled = false;
			tb.Buttons[1].Enabled = false;
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
		}

		
	}
}
