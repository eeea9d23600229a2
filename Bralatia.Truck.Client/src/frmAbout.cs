using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Bralatia.Truck.Super;
namespace Bralatia.Truck.Client
{
	/// <summary>
	/// About box; clicking the form body closes it, as its tooltip tells the user.
	/// </summary>
	public class frmAbout : frmSuperChild4
	{
		private System.Windows.Forms.PictureBox pbCompany;

		/// <summary>
		/// Owns ilAbout, which is created with this container, so Dispose frees it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblSupport;
		private System.Windows.Forms.Label lblMail;
		private System.Windows.Forms.Label lblWebSite;
		private System.Windows.Forms.Label lblVersion1;
		private System.Windows.Forms.ImageList ilAbout;
		
		public frmAbout(frmMain parent, Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			// The Load and Click handlers read assist, and they run only once the form is shown,
			// so setting it after InitializeComponent is early enough.
			this.assist = iAssist;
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.ilAbout = new System.Windows.Forms.ImageList(this.components);
			this.pbCompany = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblSupport = new System.Windows.Forms.Label();
			this.lblMail = new System.Windows.Forms.Label();
			this.lblWebSite = new System.Windows.Forms.Label();
			this.lblVersion1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// ilAbout
			// 
			this.ilAbout.ImageSize = new System.Drawing.Size(16, 16);
			this.ilAbout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAbout.ImageStream")));
			this.ilAbout.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pbCompany
			// 
			this.pbCompany.Image = ((System.Drawing.Image)(resources.GetObject("pbCompany.Image")));
			this.pbCompany.Location = new System.Drawing.Point(0, 0);
			this.pbCompany.Name = "pbCompany";
			this.pbCompany.Size = new System.Drawing.Size(536, 304);
			this.pbCompany.TabIndex = 22;
			this.pbCompany.TabStop = false;
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblVersion.ForeColor = System.Drawing.Color.Black;
			this.lblVersion.Location = new System.Drawing.Point(8, 312);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(240, 23);
			this.lblVersion.TabIndex = 26;
			this.lblVersion.Text = "版本信息: v5.12.30";
			// 
			// lblSupport
			// 
			this.lblSupport.Location = new System.Drawing.Point(8, 328);
			this.lblSupport.Name = "lblSupport";
			this.lblSupport.Size = new System.Drawing.Size(208, 23);
			this.lblSupport.TabIndex = 28;
			this.lblSupport.Text = "技术支持: 0000-00000000 (总机)";
			// 
			// lblMail
			// 
			this.lblMail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblMail.Location = new System.Drawing.Point(8, 344);
			this.lblMail.Name = "lblMail";
			this.lblMail.Size = new System.Drawing.Size(208, 23);
			this.lblMail.TabIndex = 29;
			this.lblMail.Text = "电子邮件: service@vendor.example";
			this.lblMail.Click += new System.EventHandler(this.lblMail_Click);
			// 
			// lblWebSite
			// 
			this.lblWebSite.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblWebSite.Location = new System.Drawing.Point(8, 360);
			this.lblWebSite.Name = "lblWebSite";
			this.lblWebSite.Size = new System.Drawing.Size(192, 23);
			this.lblWebSite.TabIndex = 30;
			this.lblWebSite.Text = "官方网站: http://www.vendor.example";
			this.lblWebSite.Click += new System.EventHandler(this.lblWebSite_Click);
			// 
			// lblVersion1
			// 
			this.lblVersion1.Location = new System.Drawing.Point(8, 376);
			this.lblVersion1.Name = "lblVersion1";
			this.lblVersion1.Size = new System.Drawing.Size(344, 23);
			this.lblVersion1.TabIndex = 31;
			this.lblVersion1.Text = "版权所有(C) 2003-2006 示例软件公司";
			// 
			// frmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(534, 405);
			this.Controls.Add(this.lblVersion1);
			this.Controls.Add(this.lblWebSite);
			this.Controls.Add(this.lblMail);
			this.Controls.Add(this.lblSupport);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.pbCompany);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAbout";
			this.Text = "关于";
			this.tt.SetToolTip(this, "点击关闭");
			this.Click += new System.EventHandler(this.frmAbout_Click);
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region 事件
		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menus while this box is open; frmAbout_Click is where they are
			// enabled again.
			ClientAssist.UnableMenu(this.MdiParent, assist);
		}

		private void lblWebSite_Click(object sender, System.EventArgs e)
		{
			// Process.Start on a URL opens it with the shell's default handler.
			try
			{
				Process.Start("http://www.vendor.example");
			}
			catch
			{
				MessageBox.Show("找不到浏览器程序，不能打开网站！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void lblMail_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A mailto address opens the default mail client; any exception ends in the
				// warning below.
				Process.Start("mailto:service@vendor.example");
			}
			catch
			{
				MessageBox.Show("找不到邮件程序，不能发送邮件！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void frmAbout_Click(object sender, System.EventArgs e)
		{
			// Undoes the UnableMenu call made on Load.
			ClientAssist.EnableMenu(this.MdiParent, assist);
			// Menus are restored before closing.
			this.Close();
		}
		#endregion
	}
}
