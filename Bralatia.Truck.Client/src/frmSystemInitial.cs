/*
 * A form under the main MDI window that clears every transaction table for the current company
 * after the user confirms. On load it calls ClientAssist.UnableMenu on the MDI parent, and the
 * close button calls EnableMenu before closing. The only other toolbar action runs Others.ClearAll
 * with the assist's company id.
 */
using System;
using System.Drawing;
using Bralatia.Truck.Business;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSystemInitial 的摘要说明。
	/// </summary>
	public class frmSystemInitial : Bralatia.Truck.Client.frmSuperChild0
	{
		private System.Windows.Forms.GroupBox gb;
		private System.Windows.Forms.TextBox txtRemark;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Others other=new Others();

		/// <summary>
		/// The parent becomes the MDI parent, and iAssist supplies the company id and the menu
		/// state used later; both are set after InitializeComponent.
		/// </summary>
		public frmSystemInitial(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.MdiParent=parent;
			this.assist=iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSystemInitial));
			this.gb = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.gb.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFrist
			// 
			this.tbFrist.Text = "首行";
			this.tbFrist.ToolTipText = "第一行";
			this.tbFrist.Visible = false;
			// 
			// tbPrevious
			// 
			this.tbPrevious.Text = "上行";
			this.tbPrevious.ToolTipText = "上一行";
			this.tbPrevious.Visible = false;
			// 
			// tbNext
			// 
			this.tbNext.Text = "下行";
			this.tbNext.ToolTipText = "下一行";
			this.tbNext.Visible = false;
			// 
			// tbLast
			// 
			this.tbLast.Text = "末行";
			this.tbLast.ToolTipText = "最后一行";
			this.tbLast.Visible = false;
			// 
			// tbAdd
			// 
			this.tbAdd.Visible = false;
			// 
			// tbDelete
			// 
			this.tbDelete.Text = "清空";
			this.tbDelete.ToolTipText = "清空所有流水表";
			// 
			// tbSave
			// 
			this.tbSave.Visible = false;
			// 
			// tbCancel
			// 
			this.tbCancel.Visible = false;
			// 
			// tbPrint
			// 
			this.tbPrint.Visible = false;
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(274, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.Name = "dg";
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
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(0, 0);
			// 表格不用：隐藏，Mono 不会把焦点放到看不见的表格上（离开时出错）
			this.pn.Visible = false;
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gb
			// 
			this.gb.Controls.Add(this.txtRemark);
			this.gb.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb.Location = new System.Drawing.Point(8, 48);
			this.gb.Name = "gb";
			this.gb.Size = new System.Drawing.Size(264, 152);
			this.gb.TabIndex = 66;
			this.gb.TabStop = false;
			this.gb.Text = "系统初始化说明";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.White;
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.Size = new System.Drawing.Size(248, 128);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "    系统初始化操作将把车辆维修单、车辆出车单、车辆加油单、车辆费用单中的所有数据" +
				"全部清空。建议在做此操作前先进行数据库备份操作。其他基本资料不予清空，如需清空，请手动删除。";
			// 
			// frmSystemInitial
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(274, 207);
			this.Controls.Add(this.gb);
			this.Name = "frmSystemInitial";
			this.Text = "系统初始化";
			this.Load += new System.EventHandler(this.frmSystemInitial_Load);
			this.Controls.SetChildIndex(this.gb, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.pn, 0);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.gb.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSystemInitial_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,this.assist);
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by their position in the toolbar collection, so the cases depend
			// on index 5 being the clear button and index 9 the close button; reordering the
			// buttons changes which case runs.
			switch(this.tb.Buttons.IndexOf(e.Button))
			{
					#region 清空
				case 5://清空
					if( MessageBox.Show("你是否真的要清空所有流水表，建议在操作前先备份当前数据库！",
						"提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					{
						try
						{
							
							this.Cursor=Cursors.WaitCursor;
							string message=other.ClearAll(assist.CompanyId);
							this.Cursor=Cursors.Default;
							// Success is judged only by the returned text: a message containing 失败
							// is shown as an error, and anything else as information.
							if(message.IndexOf("失败")==-1)
							{
								MessageBox.Show(message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show(message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
							}
						}
						catch	(Exception ex)
						{
							// The cursor is reset here as well, because the exception skips the
							// reset that follows ClearAll.
							this.Cursor=Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Stop);
						}
					}
					break;
					#endregion
					#region 关闭
				case 9://关闭
					ClientAssist.EnableMenu(this.MdiParent,this.assist);
					this.Close();
					break;
					#endregion
			}
		}
	}
}
