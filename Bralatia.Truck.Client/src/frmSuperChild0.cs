/*
 * Base form for grid-entry windows: it lays out a ten-button toolbar, a grid inside a panel, a
 * read-only record-navigation box and a hidden record-search box. It also gives subclasses three
 * helpers that set which toolbar buttons are enabled for the adding, normal and no-data states.
 * The helpers address buttons by position, so they rely on the order in which InitializeComponent
 * adds the buttons to tb.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 表格录入子窗体的基类：工具条 tb、面板 pn 中的表格 dg、记录导航和记录查找（默认隐藏）。
	/// </summary>
	public class frmSuperChild0 : Bralatia.Truck.Client.frmSuper
	{
		#region 控件声明
		/// <summary>
		/// Read-only, so the navigation text can only be set from code, not typed by the user.
		/// </summary>
		protected System.Windows.Forms.TextBox txtNavigation;
		protected System.Windows.Forms.Label lblNavigation;
		protected System.Windows.Forms.ToolBar tb;
		/// <summary>
		/// 按钮在 tb.Buttons 中的次序即 ButtonIndex 的次序：0 首页，1 上页，2 下页，3 末页，4 新增，
		/// 5 删除，6 保存，7 撤消，8 打印，9 退出。
		/// </summary>
		protected System.Windows.Forms.ToolBarButton tbFrist;
		protected System.Windows.Forms.ToolBarButton tbPrevious;
		protected System.Windows.Forms.ToolBarButton tbNext;
		protected System.Windows.Forms.ToolBarButton tbLast;
		protected System.Windows.Forms.ToolBarButton tbAdd;
		protected System.Windows.Forms.ToolBarButton tbDelete;
		protected System.Windows.Forms.ToolBarButton tbSave;
		protected System.Windows.Forms.ToolBarButton tbCancel;
		protected System.Windows.Forms.ToolBarButton tbPrint;
		protected System.Windows.Forms.ToolBarButton tbExit;
		protected System.Windows.Forms.DataGrid dg;
		/// <summary>
		/// Hidden together with lblQuery, so a subclass must make both visible to offer search;
		/// input is capped at 20 characters.
		/// </summary>
		protected System.Windows.Forms.TextBox txtQuery;
		protected System.Windows.Forms.Label lblQuery;
		protected System.Windows.Forms.Panel pn;
		#endregion

		/// <summary>
		/// 工具条按钮的位置
		/// </summary>
		protected enum ButtonIndex
		{
			/// <summary>
			/// Each value equals a button's position in tb.Buttons, so casting it to int gives the
			/// index the Enabled helpers use; for example Save is 6, which is tbSave.
			/// </summary>
			First,
			Previous,
			Next,
			Last,
			Additional,
			Delete,
			Save,
			Refresh,
			Print,
			Quit
		}

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild0()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild0));
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tb = new System.Windows.Forms.ToolBar();
			this.tbFrist = new System.Windows.Forms.ToolBarButton();
			this.tbPrevious = new System.Windows.Forms.ToolBarButton();
			this.tbNext = new System.Windows.Forms.ToolBarButton();
			this.tbLast = new System.Windows.Forms.ToolBarButton();
			this.tbAdd = new System.Windows.Forms.ToolBarButton();
			this.tbDelete = new System.Windows.Forms.ToolBarButton();
			this.tbSave = new System.Windows.Forms.ToolBarButton();
			this.tbCancel = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.dg = new System.Windows.Forms.DataGrid();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.lblQuery = new System.Windows.Forms.Label();
			this.pn = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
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
			// tb
			// 
			this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																				  this.tbFrist,
																				  this.tbPrevious,
																				  this.tbNext,
																				  this.tbLast,
																				  this.tbAdd,
																				  this.tbDelete,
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
			this.tb.TabIndex = 6;
			// 
			// tbFrist
			// 
			this.tbFrist.ImageIndex = 0;
			this.tbFrist.Tag = "tbFrist";
			this.tbFrist.Text = "首页";
			this.tbFrist.ToolTipText = "第一页";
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
			// tbAdd
			// 
			this.tbAdd.ImageIndex = 4;
			this.tbAdd.Tag = "tbAdd";
			this.tbAdd.Text = "新增";
			this.tbAdd.ToolTipText = "新增";
			// 
			// tbDelete
			// 
			this.tbDelete.ImageIndex = 5;
			this.tbDelete.Tag = "tbDelete";
			this.tbDelete.Text = "删除";
			this.tbDelete.ToolTipText = "删除";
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
			this.tbCancel.Text = "撤消";
			this.tbCancel.ToolTipText = "撤消";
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
			this.dg.Location = new System.Drawing.Point(0, 0);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 424);
			this.dg.TabIndex = 0;
			this.dg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dg_MouseDown);
			// 
			// txtQuery
			// 
			this.txtQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtQuery.Location = new System.Drawing.Point(64, 480);
			this.txtQuery.MaxLength = 20;
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(120, 21);
			this.txtQuery.TabIndex = 58;
			this.txtQuery.Text = "";
			this.txtQuery.Visible = false;
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(8, 483);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(72, 16);
			this.lblQuery.TabIndex = 57;
			this.lblQuery.Text = "记录查找";
			this.lblQuery.Visible = false;
			// 
			// pn
			// 
			this.pn.Controls.Add(this.dg);
			this.pn.Location = new System.Drawing.Point(8, 48);
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(776, 424);
			this.pn.TabIndex = 7;
			// 
			// frmSuperChild0
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.pn);
			this.Controls.Add(this.txtQuery);
			this.Controls.Add(this.lblQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tb);
			this.Name = "frmSuperChild0";
			this.Text = "子窗体0";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Mono 的表格点击行首时放弃正在输入的内容（双击行首新增下级时名称丢失）：先把它存入表格
		private void dg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a click on a row header commits the edit; this needs at least one table style
			// in dg and uses the current cell's column and row.
			if (dg.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.RowHeader)
				dg.EndEdit(dg.TableStyles[0].GridColumnStyles[dg.CurrentCell.ColumnNumber], dg.CurrentCell.RowNumber, false);
		}

		//禁止按钮
		protected virtual void UnableButton(System.Windows.Forms.ToolBar tb)
		{
			// 新增记录时导航和新增（0 到 4）不可用，删除到打印（5 到 8）可用；退出不变。
			tb.Buttons[0].Enabled = false;
			tb.Buttons[1].Enabled = false;
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
			tb.Buttons[4].Enabled = false;
			tb.Buttons[5].Enabled = true;
			tb.Buttons[6].Enabled = true;
			tb.Buttons[7].Enabled = true;
			tb.Buttons[8].Enabled = true;
		}
		// 启用按钮
		protected virtual void EnableButton(System.Windows.Forms.ToolBar tb)
		{
			// Enables buttons 0 to 8; exit at 9 is not touched, so it keeps whatever state it had.
			tb.Buttons[0].Enabled = true;
			tb.Buttons[1].Enabled = true;
			tb.Buttons[2].Enabled = true;
			tb.Buttons[3].Enabled = true;
			tb.Buttons[4].Enabled = true;
			tb.Buttons[5].Enabled = true;
			tb.Buttons[6].Enabled = true;
			tb.Buttons[7].Enabled = true;
			tb.Buttons[8].Enabled = true;
		}
		// 空行按钮
		protected virtual void ZeroButton(System.Windows.Forms.ToolBar tb)
		{
			// 数据获取失败时只留下新增（4）和退出（9）。
			tb.Buttons[0].Enabled = false;
			// Buttons 4 and 9 are not set here, so they stay enabled only if they already were,
			// for example after EnableButton.
			tb.Buttons[1].Enabled = false;
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
			tb.Buttons[5].Enabled = false;
			tb.Buttons[6].Enabled = false;
			tb.Buttons[7].Enabled = false;
			tb.Buttons[8].Enabled = false;
		}
	}
}
