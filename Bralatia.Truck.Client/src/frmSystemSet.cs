/*
 * Edits two company flags: the Load handler fetches the company DataSet for assist.CompanyId and
 * binds the two check boxes to Companys.CompanyShow and Companys.CompanyIsTip. Buttons 6, 7 and 9
 * save, undo and close. Many inherited controls are hidden or shrunk to zero so only the settings
 * group shows. A load failure disables save and undo and sets isError, so closing skips the
 * unsaved-changes prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;
namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 系统参数设置：登录后是否显示公司信息窗口（CompanyShow）和提示信息窗口（CompanyIsTip）。
	/// </summary>
	public class frmSystemSet : Bralatia.Truck.Client.frmSuperChild0
	{
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.CheckBox chkCompanyShow;
		private System.Windows.Forms.CheckBox chkCompanyIsTip;
		private System.ComponentModel.Container components = null;

		Companys company = new Companys();
		/// <summary>
		/// Stays null until Load fetches it; the bindings, save and undo all work on this one
		/// DataSet.
		/// </summary>
		DataSet companys = null;

		/// <summary>
		/// assist is needed by Load, which reads assist.CompanyId, so it must not be null.
		/// </summary>
		public frmSystemSet(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.chkCompanyShow = new System.Windows.Forms.CheckBox();
			this.chkCompanyIsTip = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.gbSetInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFrist
			// 
			this.tbFrist.Visible = false;
			// 
			// tbPrevious
			// 
			this.tbPrevious.Visible = false;
			// 
			// tbNext
			// 
			this.tbNext.Visible = false;
			// 
			// tbLast
			// 
			this.tbLast.Visible = false;
			// 
			// tbAdd
			// 
			this.tbAdd.Visible = false;
			// 
			// tbDelete
			// 
			this.tbDelete.Visible = false;
			// 
			// tbPrint
			// 
			this.tbPrint.Visible = false;
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(664, 472);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.Size = new System.Drawing.Size(0, 21);
			this.txtNavigation.Visible = false;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(592, 480);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(0, 0);
			this.lblNavigation.Visible = false;
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(346, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.Location = new System.Drawing.Point(536, 472);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(0, 0);
			this.dg.Visible = false;
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Location = new System.Drawing.Point(8, 40);
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(0, 0);
			this.pn.Visible = false;
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.Add(this.chkCompanyShow);
			this.gbSetInfo.Controls.Add(this.chkCompanyIsTip);
			this.gbSetInfo.Location = new System.Drawing.Point(8, 48);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(330, 88);
			this.gbSetInfo.TabIndex = 1;
			this.gbSetInfo.TabStop = false;
			this.gbSetInfo.Text = "系统参数";
			// 
			// chkCompanyShow
			// 
			this.chkCompanyShow.Location = new System.Drawing.Point(24, 24);
			this.chkCompanyShow.Name = "chkCompanyShow";
			this.chkCompanyShow.Size = new System.Drawing.Size(280, 24);
			this.chkCompanyShow.TabIndex = 0;
			this.chkCompanyShow.Text = "登录后显示公司信息窗口";
			// 
			// chkCompanyIsTip
			// 
			this.chkCompanyIsTip.Location = new System.Drawing.Point(24, 52);
			this.chkCompanyIsTip.Name = "chkCompanyIsTip";
			this.chkCompanyIsTip.Size = new System.Drawing.Size(280, 24);
			this.chkCompanyIsTip.TabIndex = 1;
			this.chkCompanyIsTip.Text = "登录后显示提示信息窗口";
			// 
			// frmSystemSet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(346, 145);
			this.Controls.Add(this.gbSetInfo);
			this.Name = "frmSystemSet";
			this.Text = "系统参数设置";
			this.Load += new System.EventHandler(this.frmSystemSet_Load);
			this.Controls.SetChildIndex(this.pn, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.gbSetInfo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.gbSetInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void frmSystemSet_Load(object sender, System.EventArgs e)
		{
			// Parent menus stay disabled while this form is open; button 9 re-enables them with
			// EnableMenu before closing.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try 
			{ 
				// The cursor is reset both here and in the catch, because an exception skips the
				// reset line.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				companys = company.GetCompanys(assist.CompanyId);
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception error)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				this.isError = true;
				return;
			}
			if (companys == null) 
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				this.isError = true;
			}
			else 
			{
				try 
				{ 
					// Each data member names the table Companys and one column, so a box binds to
					// the current row, which is the first row at load.
					BindData();
				}
				catch (Exception error)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton();
					this.isError = true;
				}
			}
		}
		/// <summary>
		/// 数据获取失败时保存和撤消按钮不可用
		/// </summary>
		private void ZeroButton()
		{
			// These are the same indexes tb_ButtonClick handles as save and undo.
			this.tb.Buttons[6].Enabled = false;
			this.tb.Buttons[7].Enabled = false;
		}
		private void BindData()
		{
			this.chkCompanyShow.DataBindings.Add("Checked", companys, "Companys.CompanyShow");
			this.chkCompanyIsTip.DataBindings.Add("Checked", companys, "Companys.CompanyIsTip");
		}

		/// <summary>
		/// 保存成功后把参数写回 assist，并按新的设置显示或隐藏主窗体保存的公司信息窗口。
		/// </summary>
		private void SetInitial()
		{
			assist.CompanyShow = this.chkCompanyShow.Checked;
			assist.CompanyIsTip = this.chkCompanyIsTip.Checked;
			// The cast uses as, so a null or non-Form value is skipped, and an already disposed
			// form is left alone.
			Form show = assist.Object0 as Form;
			if (show != null && !show.IsDisposed)
				show.Visible = assist.CompanyShow;
		}

		/// <summary>
		/// 保存修改，成功时返回 true
		/// </summary>
		private bool SaveData()
		{
			UpdateTrace(companys,"Companys",assist.EmployeeId);
			try 
			{ 
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Only changed rows are sent. A reply containing "失败" counts as failure, and the
				// changes then stay pending.
				string error = company.UpdateCompanys( companys.GetChanges());
				this.Cursor = System.Windows.Forms.Cursors.Default;
				if (error.IndexOf("失败") == -1)
				{
					// AcceptChanges runs only after a successful reply, so a failed save can still
					// be retried or undone with button 7.
					companys.AcceptChanges();
					SetInitial();
					MessageBox.Show(error,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				MessageBox.Show(error,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception error)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Reached after a failure reply or an exception; case 9 treats false as a reason to
			// keep the form open.
			return false;
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch ( this.tb.Buttons.IndexOf(e.Button) )
			{
				case 6:
					if ( CheckChanged(this.BindingContext, companys, "Companys") )
						SaveData();
					break;
				case 7:
					try
					{
						// RejectChanges returns every row to its last accepted state, so the bound
						// boxes show the loaded or last saved values.
						if ( CheckChanged(this.BindingContext, companys, "Companys") )
							companys.RejectChanges();
					}
					catch (Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 9:
					// After a load error the prompt is skipped. Cancel keeps the form open, and so
					// does Yes when the save fails; No, or Yes with a successful save, goes on to
					// close.
					if (!this.isError && CheckChanged(this.BindingContext, companys, "Companys"))
					{
						DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						if (result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveData()))
							break;
					}
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}
	}
}
