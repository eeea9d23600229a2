/*
 * Lays out a query screen on top of frmSuper: a toolbar of search, re-search, record navigation,
 * print and exit buttons, a query-conditions group box, a data grid and a read-only navigation
 * box. The toolbar draws its icons from the inherited il image list, whose images are loaded from
 * this form's resources. UnableButton and EnableButton turn the six middle toolbar buttons off or
 * on together by position, and derived forms can override them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Summary description for frmSuperChild1.
	/// </summary>
	public class frmSuperChild1 : frmSuper
	{
		#region 控件声明
		/// <summary>
		/// Each button's Tag holds its own field name as a string, and its ImageIndex picks an icon
		/// from il.
		/// </summary>
		protected System.Windows.Forms.ToolBarButton tbSearch;
		protected System.Windows.Forms.ToolBarButton tbReSearch;
		protected System.Windows.Forms.ToolBarButton tbFirst;
		protected System.Windows.Forms.ToolBarButton tbPrevious;
		protected System.Windows.Forms.ToolBarButton tbNext;
		protected System.Windows.Forms.ToolBarButton tbLast;
		protected System.Windows.Forms.ToolBarButton tbPrint;
		protected System.Windows.Forms.ToolBarButton tbExit;
		/// <summary>
		/// Read-only and left empty by InitializeComponent; nothing in this class writes to it.
		/// </summary>
		protected System.Windows.Forms.TextBox txtNavigation;
		protected System.Windows.Forms.Label lblNavigation;
		/// <summary>
		/// Sized 0x0 and set as the form's AcceptButton, so pressing Enter clicks it while it stays
		/// out of sight.
		/// </summary>
		protected System.Windows.Forms.Button btnHidden;
		protected System.Windows.Forms.ToolBar tb;
		/// <summary>
		/// Sits between gbQuery and the navigation box; no data source is bound and DataMember is
		/// left empty here.
		/// </summary>
		protected System.Windows.Forms.DataGrid dg;
		protected System.Windows.Forms.GroupBox gbQuery;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true, while the base call runs
			// either way.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild1));
			this.tb = new System.Windows.Forms.ToolBar();
			this.tbSearch = new System.Windows.Forms.ToolBarButton();
			this.tbReSearch = new System.Windows.Forms.ToolBarButton();
			this.tbFirst = new System.Windows.Forms.ToolBarButton();
			this.tbPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbNext = new System.Windows.Forms.ToolBarButton();
			this.tbLast = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.dg = new System.Windows.Forms.DataGrid();
			this.btnHidden = new System.Windows.Forms.Button();
			this.gbQuery = new System.Windows.Forms.GroupBox();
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
																				  this.tbSearch,
																				  this.tbReSearch,
																				  this.tbFirst,
																				  this.tbPrevious,
																				  this.tbNext,
																				  this.tbLast,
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
			// tbSearch
			// 
			this.tbSearch.ImageIndex = 10;
			this.tbSearch.Tag = "tbSearch";
			this.tbSearch.Text = "查询";
			this.tbSearch.ToolTipText = "查询";
			// 
			// tbReSearch
			// 
			this.tbReSearch.ImageIndex = 11;
			this.tbReSearch.Tag = "tbReSearch";
			this.tbReSearch.Text = "重查";
			this.tbReSearch.ToolTipText = "重新查询";
			// 
			// tbFirst
			// 
			this.tbFirst.ImageIndex = 0;
			this.tbFirst.Tag = "tbFirst";
			this.tbFirst.Text = "首页";
			this.tbFirst.ToolTipText = "第一页";
			// 
			// tbPrevious
			// 
			this.tbPrevious.ImageIndex = 1;
			this.tbPrevious.Tag = "tbPrevious";
			this.tbPrevious.Text = "上页";
			this.tbPrevious.ToolTipText = "上一页";
			// 
			// tbNext
			// 
			this.tbNext.ImageIndex = 2;
			this.tbNext.Tag = "tbNext";
			this.tbNext.Text = "下页";
			this.tbNext.ToolTipText = "下一页";
			// 
			// tbLast
			// 
			this.tbLast.ImageIndex = 3;
			this.tbLast.Tag = "tbLast";
			this.tbLast.Text = "末页";
			this.tbLast.ToolTipText = "最后一页";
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
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 56;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 16);
			this.lblNavigation.TabIndex = 55;
			this.lblNavigation.Text = "记录导航";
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
			this.dg.TabIndex = 57;
			// 
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnHidden.Location = new System.Drawing.Point(344, 480);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 63;
			this.btnHidden.Text = "查询";
			// 
			// gbQuery
			// 
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 65;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// frmSuperChild1
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.dg);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tb);
			this.Name = "frmSuperChild1";
			this.Text = "子窗体1";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 把Button设为不可用
		/// </summary>
		/// <param name="tb"></param>
		protected virtual void UnableButton(ToolBar tb)
		{
			// Positions follow the order given to tb.Buttons.AddRange: 1 to 6 are re-search,
			// first, previous, next, last and print, while search (0) and exit (7) stay usable.
			// Reordering the buttons changes which ones are switched off.
			tb.Buttons[1].Enabled = false;
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
			tb.Buttons[4].Enabled = false;
			tb.Buttons[5].Enabled = false;
			tb.Buttons[6].Enabled = false;
		}

		/// <summary>
		/// 把Button设为可用
		/// </summary>
		/// <param name="tb"></param>
		protected virtual void EnableButton(ToolBar tb)
		{
			// Uses the same positions as UnableButton; a toolbar with fewer than seven buttons
			// throws here.
			tb.Buttons[1].Enabled = true;
			tb.Buttons[2].Enabled = true;
			tb.Buttons[3].Enabled = true;
			tb.Buttons[4].Enabled = true;
			tb.Buttons[5].Enabled = true;
			tb.Buttons[6].Enabled = true;
		}
	}
}
