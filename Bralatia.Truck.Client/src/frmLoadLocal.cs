/*
 * Restores the local database by copying a backup file over the live one once the user confirms.
 * Load turns off the parent's menu through ClientAssist. The toolbar handler picks its action from
 * the clicked button's position, with restore first and exit second. A checked list ticks off the
 * three stages as the copy runs.
 */
namespace Bralatia.Truck.Client {
  using System;
  using System.IO;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// 资源重载.
  /// </summary>
  public class frmLoadLocal : Bralatia.Truck.Client.frmSuperChild4 {
    /// <summary>
    /// Its three items are added in InitializeComponent, and the restore handler ticks them by
    /// their indices 0, 1 and 2.
    /// </summary>
    private System.Windows.Forms.CheckedListBox clstProcess;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolBar tb;
    private System.Windows.Forms.ToolBarButton tbLoad;
    private System.Windows.Forms.ToolBarButton tbExit;

    public frmLoadLocal(frmMain parent, Bralatia.Truck.Business.Assist iAssist) {
      InitializeComponent();
      MdiParent = parent;
      assist = iAssist;
    }

    protected override void Dispose( bool disposing ) {
      if (disposing && (components != null)) 
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLoadLocal));
      this.tb = new System.Windows.Forms.ToolBar();
      this.tbLoad = new System.Windows.Forms.ToolBarButton();
      this.tbExit = new System.Windows.Forms.ToolBarButton();
      this.clstProcess = new System.Windows.Forms.CheckedListBox();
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
                                                                          this.tbLoad,
                                                                          this.tbExit});
      this.tb.DropDownArrows = true;
      this.tb.ImageList = this.il;
      this.tb.Location = new System.Drawing.Point(0, 0);
      this.tb.Name = "tb";
      this.tb.ShowToolTips = true;
      this.tb.Size = new System.Drawing.Size(192, 42);
      this.tb.TabIndex = 2;
      this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbLoadLocal_ButtonClick);
      // 
      // tbLoad
      // 
      this.tbLoad.ImageIndex = 15;
      this.tbLoad.Tag = "tbLoad";
      this.tbLoad.Text = "恢复";
      this.tbLoad.ToolTipText = "数据恢复";
      // 
      // tbExit
      // 
      this.tbExit.ImageIndex = 9;
      this.tbExit.Tag = "tbExit";
      this.tbExit.Text = "退出";
      this.tbExit.ToolTipText = "退出";
      // 
      // clstProcess
      // 
      this.clstProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.clstProcess.Items.AddRange(new object[] {
                                                     "正在检测目录",
                                                     "正在恢复数据",
                                                     "恢复数据结束"});
      this.clstProcess.Location = new System.Drawing.Point(8, 48);
      this.clstProcess.Name = "clstProcess";
      this.clstProcess.Size = new System.Drawing.Size(176, 114);
      this.clstProcess.TabIndex = 3;
      // 
      // frmLoadLocal
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
      this.ClientSize = new System.Drawing.Size(192, 165);
      this.Controls.Add(this.clstProcess);
      this.Controls.Add(this.tb);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmLoadLocal";
      this.Text = "本地恢复";
      this.Load += new System.EventHandler(this.frmLoadLocal_Load);
      this.ResumeLayout(false);

    }

    private void frmLoadLocal_Load(object sender, System.EventArgs e) {
      ClientAssist.UnableMenu(MdiParent, assist);
    }

    private void tbLoadLocal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
      // The case number is the button's position in tb.Buttons, so changing the AddRange order in
      // InitializeComponent changes which button does what.
      switch (tb.Buttons.IndexOf(e.Button)) {
        case 0:  //加载
          DialogResult result = MessageBox.Show("你确认要恢复数据吗，备份数据将覆盖现有数据，操作是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);     
          
          // Any answer other than OK, including closing the prompt, skips the whole restore and
          // leaves the files untouched.
          if (result == DialogResult.OK) {
            try {
              string strSource = "";
              string strDest = "";

              // Which folder holds the live file also decides where the backup is read from; only
              // the live file is checked, so a missing backup shows up as a copy error.
              if (File.Exists(@"Data\Truck.mdb")) {
                strSource = @"Data\Backup\Truck.mdb";
                strDest = @"Data\Truck.mdb";
              }
              else if (File.Exists(@"..\..\Data\Truck.mdb")) {
                strSource = @"..\..\Data\Backup\Truck.mdb";
                strDest = @"..\..\Data\Truck.mdb";
              }
              else {
                MessageBox.Show("数据文件找不到！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
              }

              // Each step is ticked only once it has been reached. If the copy throws, the first
              // step stays ticked and the other two stay clear.
              clstProcess.SetItemChecked(0, true);
              // This overwrites the live database in place and cannot be undone here; the user has
              // already confirmed with the OK prompt.
              File.Copy(strSource, strDest, true);
              clstProcess.SetItemChecked(1, true);
              clstProcess.SetItemChecked(2, true);
              MessageBox.Show("恢复数据完毕", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception excp) {
              // An error ends the restore after the message, and the ticks set so far are left as
              // they are.
              MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            }
          }
          break;

        case 1:  //退出     
          // The menu turned off in Load is turned back on by frmSuper.OnClosed, whichever way
          // the form is closed.
          Close();
          break;
      }
    }
  }
}
