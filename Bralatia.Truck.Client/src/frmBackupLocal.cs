/*
 * MDI child window that copies the Access database file Truck.mdb into a Backup folder next to it,
 * replacing any earlier copy. It disables the main window's top menus on load and re-enables them
 * through the Exit toolbar button. The checked list is a three-step progress display whose items
 * are ticked as the copy goes on.
 */
namespace Bralatia.Truck.Client {
  using System;
  using System.IO;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// 数据备份（本地）.
  /// </summary>
  public class frmBackupLocal : Bralatia.Truck.Client.frmSuperChild4 {
    private System.Windows.Forms.CheckedListBox clstProcess;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolBar tb;
    private System.Windows.Forms.ToolBarButton tbBackup;
    private System.Windows.Forms.ToolBarButton tbExit;

    public frmBackupLocal(frmMain parent, Bralatia.Truck.Business.Assist iAssist) {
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBackupLocal));
      this.tb = new System.Windows.Forms.ToolBar();
      this.tbBackup = new System.Windows.Forms.ToolBarButton();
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
                                                                          this.tbBackup,
                                                                          this.tbExit});
      this.tb.DropDownArrows = true;
      this.tb.ImageList = this.il;
      this.tb.Location = new System.Drawing.Point(0, 0);
      this.tb.Name = "tb";
      this.tb.ShowToolTips = true;
      this.tb.Size = new System.Drawing.Size(192, 42);
      this.tb.TabIndex = 2;
      this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbBackupLocal_ButtonClick);
      // 
      // tbBackup
      // 
      this.tbBackup.ImageIndex = 14;
      this.tbBackup.Tag = "tbBackup";
      this.tbBackup.Text = "备份";
      this.tbBackup.ToolTipText = "数据备份";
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
                                                     "正在备份数据",
                                                     "备份数据结束"});
      this.clstProcess.Location = new System.Drawing.Point(8, 48);
      this.clstProcess.Name = "clstProcess";
      this.clstProcess.Size = new System.Drawing.Size(176, 114);
      this.clstProcess.TabIndex = 3;
      // 
      // frmBackupLocal
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
      this.ClientSize = new System.Drawing.Size(192, 165);
      this.Controls.Add(this.clstProcess);
      this.Controls.Add(this.tb);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmBackupLocal";
      this.Text = "本地备份";
      this.Load += new System.EventHandler(this.frmBackupLocal_Load);
      this.ResumeLayout(false);

    }

    private void frmBackupLocal_Load(object sender, System.EventArgs e) {
      ClientAssist.UnableMenu(MdiParent, assist);
    }

    private void tbBackupLocal_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
      // Buttons are told apart by their position in tb.Buttons, so reordering the toolbar changes
      // which case runs.
      switch (tb.Buttons.IndexOf(e.Button)) {
        case 0:  //备份
          DialogResult result = MessageBox.Show("你确认要备份数据吗，新的备份将覆盖原有的备份，操作是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);     
          
          if (result == DialogResult.OK) {
            try {
              string strSource = "";
              string strDest = "";

              // Paths are relative to the current working directory: first Data\Truck.mdb, then
              // ..\..\Data\Truck.mdb; the backup goes to the Backup subfolder of whichever Data
              // folder was found.
              if (File.Exists(@"Data\Truck.mdb")) {
                strSource = @"Data\Truck.mdb";
                strDest = @"Data\Backup\Truck.mdb";
              }
              else if (File.Exists(@"..\..\Data\Truck.mdb")) {
                strSource = @"..\..\Data\Truck.mdb";
                strDest = @"..\..\Data\Backup\Truck.mdb";
              }
              else {
                MessageBox.Show("数据文件找不到！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Leaves the switch from inside the try, before any progress item is ticked.
                break;
              }

              clstProcess.SetItemChecked(0, true);
              //备份目录不存在时先建立
              Directory.CreateDirectory(Path.GetDirectoryName(strDest));
              // The third argument lets an existing backup be replaced; without it a second backup
              // would throw.
              File.Copy(strSource, strDest, true);
              clstProcess.SetItemChecked(1, true);
              clstProcess.SetItemChecked(2, true);
              MessageBox.Show("备份数据完毕", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception excp) {
              // Items ticked before the failure stay ticked, so the list shows how far the backup
              // got.
              MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            }
          }
          break;

        case 1:  //退出     
          // Menus are re-enabled before Close so the main window is usable again once this child
          // is gone.
          ClientAssist.EnableMenu(MdiParent, assist);
          Close();
          break;
      }
    }
  }
}
