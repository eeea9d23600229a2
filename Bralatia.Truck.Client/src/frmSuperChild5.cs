/*
 * A base record window: InitializeComponent builds a twelve-button toolbar, a query group, a tree,
 * two stacked panels, a read-only navigation box and a zero-size Enter-key button. Subclasses set
 * the record state by calling the toolbar helpers. These helpers flip Enabled by index rather than
 * through the button fields, so they depend on the AddRange order. The search pair turns indexes 1
 * to 10 off and back on, and the other three set indexes 2 to 10 into fixed patterns. Two click
 * handlers switch between the stacked panels pn1 and pn2.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Base window with a record toolbar, query box, navigation tree and two stacked detail panels.
	/// The toolbar helpers below address buttons by their position in tb.Buttons.
	/// </summary>
	public class frmSuperChild5 : Bralatia.Truck.Client.frmSuper
	{
		/// <summary>
		/// MaxLength is 20, so typed query text stops at 20 characters.
		/// </summary>
		protected System.Windows.Forms.TextBox txtQuery;
		protected System.Windows.Forms.Label lblQuery;
		/// <summary>
		/// ReadOnly is set, so the user cannot edit this box and only code can change its text.
		/// </summary>
		protected System.Windows.Forms.TextBox txtNavigation;
		protected System.Windows.Forms.Label lblNavigation;
		/// <summary>
		/// The toolbar takes its button images from il, and the tree view uses the same image list.
		/// </summary>
		protected System.Windows.Forms.ToolBar tb;
		/// <summary>
		/// The AddRange order in InitializeComponent sets the positions: 0 search, 1 re-search, 2
		/// to 5 first/previous/next/last, 6 add, 7 delete, 8 save, 9 cancel, 10 print, 11 exit.
		/// Reordering the buttons changes what every helper toggles.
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
		protected System.Windows.Forms.ToolBarButton tbSearch;
		protected System.Windows.Forms.ToolBarButton tbReSearch;
		/// <summary>
		/// This zero-size button is the form's AcceptButton, so pressing Enter on the form clicks
		/// it.
		/// </summary>
		protected System.Windows.Forms.Button btnHidden;
		protected System.Windows.Forms.GroupBox gbQuery;
		protected System.Windows.Forms.TreeView tv;
		/// <summary>
		/// pn1 and pn2 share location and size, and the btnBasic and btnOther handlers keep exactly
		/// one of them visible.
		/// </summary>
		protected System.Windows.Forms.Panel pn1;
		protected System.Windows.Forms.Button btnBasic;
		protected System.Windows.Forms.Button btnOther;
		protected System.Windows.Forms.Panel pn2;

		/// <summary>
		/// InitializeComponent never creates this container, so it stays null unless something
		/// assigns it, which is why Dispose checks for null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// After construction pn1 is visible and pn2 is hidden, which matches the blue text that
		/// btnBasic starts with.
		/// </summary>
		public frmSuperChild5()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// Base disposal runs on both paths, after this class has released its own components.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild5));
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.lblQuery = new System.Windows.Forms.Label();
			this.txtNavigation = new System.Windows.Forms.TextBox();
			this.lblNavigation = new System.Windows.Forms.Label();
			this.tb = new System.Windows.Forms.ToolBar();
			this.tbSearch = new System.Windows.Forms.ToolBarButton();
			this.tbReSearch = new System.Windows.Forms.ToolBarButton();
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
			this.btnHidden = new System.Windows.Forms.Button();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.tv = new System.Windows.Forms.TreeView();
			this.pn1 = new System.Windows.Forms.Panel();
			this.btnBasic = new System.Windows.Forms.Button();
			this.btnOther = new System.Windows.Forms.Button();
			this.pn2 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtQuery
			// 
			this.txtQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtQuery.Location = new System.Drawing.Point(272, 480);
			this.txtQuery.MaxLength = 20;
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(120, 21);
			this.txtQuery.TabIndex = 70;
			this.txtQuery.Text = "";
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(216, 483);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(72, 16);
			this.lblQuery.TabIndex = 69;
			this.lblQuery.Text = "记录查找";
			// 
			// txtNavigation
			// 
			this.txtNavigation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigation.Location = new System.Drawing.Point(656, 480);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.ReadOnly = true;
			this.txtNavigation.Size = new System.Drawing.Size(120, 21);
			this.txtNavigation.TabIndex = 67;
			this.txtNavigation.Text = "";
			this.txtNavigation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(600, 483);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(72, 16);
			this.lblNavigation.TabIndex = 66;
			this.lblNavigation.Text = "记录导航";
			// 
			// tb
			// 
			this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																				   this.tbSearch,
																				   this.tbReSearch,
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
			this.tb.Size = new System.Drawing.Size(788, 42);
			this.tb.TabIndex = 65;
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
			// tbFrist
			// 
			this.tbFrist.ImageIndex = 0;
			this.tbFrist.Tag = "tbFrist";
			this.tbFrist.Text = "首行";
			this.tbFrist.ToolTipText = "第一行";
			// 
			// tbPrevious
			// 
			this.tbPrevious.ImageIndex = 1;
			this.tbPrevious.Tag = "tbPrevious";
			this.tbPrevious.Text = "上行";
			this.tbPrevious.ToolTipText = "上一行";
			// 
			// tbNext
			// 
			this.tbNext.ImageIndex = 2;
			this.tbNext.Tag = "tbNext";
			this.tbNext.Text = "下行";
			this.tbNext.ToolTipText = "下一行";
			// 
			// tbLast
			// 
			this.tbLast.ImageIndex = 3;
			this.tbLast.Tag = "tbLast";
			this.tbLast.Text = "末行";
			this.tbLast.ToolTipText = "最后一行";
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
			// btnHidden
			// 
			this.btnHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHidden.Location = new System.Drawing.Point(394, 254);
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Size = new System.Drawing.Size(0, 0);
			this.btnHidden.TabIndex = 71;
			this.btnHidden.Text = "查询";
			// 
			// gbQuery
			// 
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(8, 48);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 48);
			this.gbQuery.TabIndex = 72;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// tv
			// 
			this.tv.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tv.ImageList = this.il;
			this.tv.Location = new System.Drawing.Point(8, 104);
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(192, 392);
			this.tv.TabIndex = 73;
			// 
			// pn1
			// 
			this.pn1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn1.Location = new System.Drawing.Point(208, 128);
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(576, 344);
			this.pn1.TabIndex = 74;
			// 
			// btnBasic
			// 
			this.btnBasic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBasic.ForeColor = System.Drawing.Color.Blue;
			this.btnBasic.Location = new System.Drawing.Point(216, 104);
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.TabIndex = 0;
			this.btnBasic.Text = "基本信息";
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnOther
			// 
			this.btnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOther.Location = new System.Drawing.Point(288, 104);
			this.btnOther.Name = "btnOther";
			this.btnOther.TabIndex = 1;
			this.btnOther.Text = "其他信息";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// pn2
			// 
			this.pn2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pn2.Location = new System.Drawing.Point(208, 128);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(576, 344);
			this.pn2.TabIndex = 75;
			this.pn2.Visible = false;
			// 
			// frmSuperChild5
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(788, 508);
			this.Controls.Add(this.pn1);
			this.Controls.Add(this.pn2);
			this.Controls.Add(this.tv);
			this.Controls.Add(this.gbQuery);
			this.Controls.Add(this.btnHidden);
			this.Controls.Add(this.txtQuery);
			this.Controls.Add(this.txtNavigation);
			this.Controls.Add(this.lblQuery);
			this.Controls.Add(this.lblNavigation);
			this.Controls.Add(this.tb);
			this.Controls.Add(this.btnOther);
			this.Controls.Add(this.btnBasic);
			this.Name = "frmSuperChild5";
			this.Text = "子窗体5";
			this.ResumeLayout(false);

		}
		#endregion

		//禁止按钮
		protected virtual void UnableButton(System.Windows.Forms.ToolBar tb)
		{
			// Navigation and add (2 to 6) go off, and delete through print (7 to 10) go on.
			// Search, re-search and exit keep their state.
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
			tb.Buttons[4].Enabled = false;
			tb.Buttons[5].Enabled = false;
			tb.Buttons[6].Enabled = false;
			tb.Buttons[7].Enabled = true;
			tb.Buttons[8].Enabled = true;
			tb.Buttons[9].Enabled = true;
			tb.Buttons[10].Enabled = true;
		}
		// 启用按钮
		protected virtual void EnableButton(System.Windows.Forms.ToolBar tb)
		{
			// Unlike UnableButton, this turns navigation and add (2 to 6) on. Indexes 7 to 10 end
			// up on with either helper, and neither one touches 0, 1 or 11.
			tb.Buttons[2].Enabled = true;
			tb.Buttons[3].Enabled = true;
			tb.Buttons[4].Enabled = true;
			tb.Buttons[5].Enabled = true;
			tb.Buttons[6].Enabled = true;
			tb.Buttons[7].Enabled = true;
			tb.Buttons[8].Enabled = true;
			tb.Buttons[9].Enabled = true;
			tb.Buttons[10].Enabled = true;
		}
		// 空行按钮
		protected virtual void ZeroButton(System.Windows.Forms.ToolBar tb)
		{
			// Add (6) is left as it was, along with 0, 1 and 11.
			tb.Buttons[2].Enabled = false;
			// Calling this right after EnableButton leaves add (6) on, while navigation and delete
			// through print go off.
			tb.Buttons[3].Enabled = false;
			tb.Buttons[4].Enabled = false;
			tb.Buttons[5].Enabled = false;
			tb.Buttons[7].Enabled = false;
			tb.Buttons[8].Enabled = false;
			tb.Buttons[9].Enabled = false;
			tb.Buttons[10].Enabled = false;
		}
		// 禁止按钮
		protected virtual void UnableButtonSearch(System.Windows.Forms.ToolBar tb)
		{
			// Everything goes off except search (0) and exit (11).
			tb.Buttons[1].Enabled = false;
			tb.Buttons[2].Enabled = false;
			tb.Buttons[3].Enabled = false;
			tb.Buttons[4].Enabled = false;
			tb.Buttons[5].Enabled = false;
			tb.Buttons[6].Enabled = false;
			tb.Buttons[7].Enabled = false;
			tb.Buttons[8].Enabled = false;
			tb.Buttons[9].Enabled = false;
			tb.Buttons[10].Enabled = false;
		}
		// 启用按钮
		protected virtual void EnableButtonSearch(System.Windows.Forms.ToolBar tb)
		{
			// This turns all of 1 to 10 on, whatever state they had before UnableButtonSearch, so
			// any narrower pattern such as ZeroButton has to be applied again afterwards.
			tb.Buttons[1].Enabled = true;
			tb.Buttons[2].Enabled = true;
			tb.Buttons[3].Enabled = true;
			tb.Buttons[4].Enabled = true;
			tb.Buttons[5].Enabled = true;
			tb.Buttons[6].Enabled = true;
			tb.Buttons[7].Enabled = true;
			tb.Buttons[8].Enabled = true;
			tb.Buttons[9].Enabled = true;
			tb.Buttons[10].Enabled = true;
		}
		//切换到基本信息
		protected virtual void btnBasic_Click(object sender, System.EventArgs e)
		{
			// Blue text marks the button whose panel is shown.
			pn1.Visible = true;
			pn2.Visible = false;

			btnBasic.ForeColor = System.Drawing.Color.Blue;
			btnOther.ForeColor = System.Drawing.Color.Black;
		}
		//切换到其他信息
		protected virtual void btnOther_Click(object sender, System.EventArgs e)
		{
			pn1.Visible = false;
			pn2.Visible = true;

			// These colors mirror btnBasic_Click, so the blue text follows whichever panel these
			// two handlers showed last.
			btnBasic.ForeColor = System.Drawing.Color.Black;
			btnOther.ForeColor = System.Drawing.Color.Blue;
		}
	}
}
