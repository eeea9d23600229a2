/*
 * Derives from frmSuperChild5 and swaps its tree-and-panel layout for a single grid. The inherited
 * tree, panels and basic and other buttons are sized to zero, the query box and label are hidden,
 * and the paging buttons get new labels. The grid's ControlAdded event is hooked once the grid
 * exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Bralatia.Truck.Business;


namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSuperChild5Child3 的摘要说明。
	/// </summary>
	public class frmSuperChild5Child3 : Bralatia.Truck.Client.frmSuperChild5
	{
		/// <summary>
		/// This form adds its own grid and shrinks the inherited tree, panels and basic and other
		/// buttons to zero size, so the grid takes their area.
		/// </summary>
		protected System.Windows.Forms.DataGrid dg;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild5Child3()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// dg is created inside InitializeComponent, so this subscription has to come after
			// that call.
			this.dg.ControlAdded += new ControlEventHandler(this.dg_ControlAdded);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components first, then lets the base form dispose the inherited
			// controls.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild5Child3));
			this.dg = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(64, 480);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Visible = false;
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(8, 483);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Visible = false;
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(664, 480);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(608, 483);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			// 
			// tbFrist
			// 
			this.tbFrist.Text = "首页";
			this.tbFrist.ToolTipText = "第一页";
			// 
			// tbPrevious
			// 
			this.tbPrevious.Text = "上页";
			this.tbPrevious.ToolTipText = "上一页";
			// 
			// tbNext
			// 
			this.tbNext.Text = "下页";
			this.tbNext.ToolTipText = "下一页";
			// 
			// tbLast
			// 
			this.tbLast.Text = "末页";
			this.tbLast.ToolTipText = "最后一页";
			// 
			// btnHidden
			// 
			this.btnHidden.Name = "btnHidden";
			// 
			// gbQuery
			// 
			this.gbQuery.Name = "gbQuery";
			// 
			// tv
			// 
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(0, 0);
			// 
			// pn1
			// 
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(0, 0);
			// 
			// btnBasic
			// 
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.Size = new System.Drawing.Size(0, 0);
			// 
			// btnOther
			// 
			this.btnOther.Name = "btnOther";
			this.btnOther.Size = new System.Drawing.Size(0, 0);
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// pn2
			// 
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(0, 0);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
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
			this.dg.TabIndex = 76;
			// 
			// frmSuperChild5Child3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.dg);
			this.Name = "frmSuperChild5Child3";
			this.Text = "子窗体5子窗体3";
			this.Controls.SetChildIndex(this.btnBasic, 0);
			this.Controls.SetChildIndex(this.btnOther, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.btnHidden, 0);
			this.Controls.SetChildIndex(this.gbQuery, 0);
			this.Controls.SetChildIndex(this.tv, 0);
			this.Controls.SetChildIndex(this.pn2, 0);
			this.Controls.SetChildIndex(this.pn1, 0);
			this.Controls.SetChildIndex(this.dg, 0);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
