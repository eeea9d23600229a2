/*
 * Loads the current company's insurance types into a DataSet, shows them in the dg grid through a
 * DataView, and lets the tb toolbar buttons move between rows, add, delete, save, discard, print
 * and close. All edits stay local in the insurances DataSet until Save or a confirmed exit sends
 * only the changed rows to the business object. If loading fails, the toolbar buttons are handed
 * to ZeroButton and isError is set, so Exit closes the form without checking for unsaved changes.
 * Menus are switched off on Load and switched back on by each path that closes through Exit.
 */
namespace Bralatia.Truck.Client {
  using System;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// 保险险种设置.
  /// </summary>
  public class frmInsuranceInput : Bralatia.Truck.Client.frmSuperChild0 {
    /// <summary>
    /// Holds designer components; Dispose releases them when it is not null.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Business object used both to fetch the list in Load and to send changes on Save or Exit.
    /// </summary>
    private Bralatia.Truck.Business.Insurances insurance = new Bralatia.Truck.Business.Insurances();
    /// <summary>
    /// Stays null until Load succeeds; the grid view, the row counts and every toolbar action read
    /// from it.
    /// </summary>
    private DataSet insurances = null;

    /// <summary>
    /// Stores the parent form and the shared assist object, which supplies the company id, employee
    /// id, new keys and the report header.
    /// </summary>
    public frmInsuranceInput(frmMain parent, Bralatia.Truck.Business.Assist iAssist) {
      InitializeComponent();
      MdiParent = parent;
      assist = iAssist;
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if( components != null ) 
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Wires CurrentCellChanged to keep the position text current, the toolbar click to the action
    /// switch, and Load to fetch the data.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInsuranceInput));
      ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
      this.txtNavigation.Location = new System.Drawing.Point(280, 424);
      this.txtNavigation.Name = "txtNavigation";
      this.lblNavigation.Location = new System.Drawing.Point(224, 427);
      this.lblNavigation.Name = "lblNavigation";
      this.lblNavigation.Size = new System.Drawing.Size(72, 19);
      this.tb.Name = "tb";
      this.tb.Size = new System.Drawing.Size(408, 42);
      this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
      this.dg.CaptionText = "                       保险险种列表";
      this.dg.Location = new System.Drawing.Point(0, 0);
      this.dg.Name = "dg";
      this.dg.Size = new System.Drawing.Size(392, 368);
      this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
      this.txtQuery.Location = new System.Drawing.Point(64, 424);
      this.txtQuery.Name = "txtQuery";
      this.lblQuery.Location = new System.Drawing.Point(8, 427);
      this.lblQuery.Name = "lblQuery";
      this.pn.Name = "pn";
      this.pn.Size = new System.Drawing.Size(392, 368);
      this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.ClientSize = new System.Drawing.Size(408, 453);
      this.Name = "frmInsuranceInput";
      this.Text = "保险险种设置";
      this.Load += new System.EventHandler(this.frmInsuranceInput_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
    }

    /// <summary>
    /// Runs once when the form opens; a failure at either stage shows an error and leaves the form
    /// in the isError state.
    /// </summary>
    private void frmInsuranceInput_Load(object sender, System.EventArgs e) {
      // Paired with the EnableMenu calls in the Exit branch, which switch the menus back on.
      ClientAssist.UnableMenu(MdiParent, assist);
      try {
        Cursor = Cursors.WaitCursor;
        // The wait cursor is reset in both the success and the catch path, so a failed call does
        // not leave it showing.
        insurances = insurance.GetInsurances(assist.CompanyId);
        Cursor = Cursors.Default;
      }
      catch (Exception excp) {
        Cursor = Cursors.Default;
        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        ZeroButton(tb);
        isError = true;
        return;
      }

      // A null result with no exception is also treated as a database error.
      if (insurances == null) {
        MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        ZeroButton(tb);
        isError = true;
      }
      else {
        try {
          CreateStyles(dg);
          // The grid binds to this view, not the table, so the Add case can rebind to the same
          // view after adding a row.
          dv = new DataView(insurances.Tables["Insurances"]);
          // Stops the grid's own blank new-row line, so rows are added only through the Add
          // button, which fills the key, company, operator and time.
          dv.AllowNew = false;         
          dg.DataSource = dv;
          
          // An empty table shows position 0; otherwise position 1, the first row.
          int recordCount = insurances.Tables["Insurances"].Rows.Count;
          if (recordCount == 0) txtNavigation.Text = UpdateNavigator(0, recordCount, "个保险险种");
          else txtNavigation.Text = UpdateNavigator(1, recordCount, "个保险险种");   
        }
        catch (Exception excp) {
          MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          ZeroButton(tb);
          isError = true;     
        }                                
      }
    }

    /// <summary>
    /// MappingName must equal the table name "Insurances" or the grid ignores this style and shows
    /// the raw columns.
    /// </summary>
    private void CreateStyles(DataGrid dg) {
      DataGridTableStyle ts = new DataGridTableStyle();
      ts.MappingName = "Insurances";
      ts.HeaderBackColor = Color.FromArgb(225, 243, 255);

      DataGridTextBoxColumn csInsuranceId = new DataGridTextBoxColumn();
      csInsuranceId.HeaderText = "保险险种编号";
      csInsuranceId.MappingName = "InsuranceId";
      // A width of 0 hides the key column while keeping it as grid column 0, which the Delete case
      // reads to find the matching row.
      csInsuranceId.Width = 0;
      csInsuranceId.NullText = "";
      csInsuranceId.Alignment = HorizontalAlignment.Left;
      csInsuranceId.ReadOnly = true;

      DataGridTextBoxColumn csInsuranceName = new DataGridTextBoxColumn();
      csInsuranceName.HeaderText = "保险险种名称";
      csInsuranceName.MappingName = "InsuranceName";
      csInsuranceName.Width = 120;
      csInsuranceName.NullText = "";
      csInsuranceName.Alignment = HorizontalAlignment.Left;
      
      DataGridTextBoxColumn csRemark = new DataGridTextBoxColumn();
      csRemark.HeaderText = "备注信息";
      csRemark.MappingName = "Remark";
      csRemark.Width = 210;
      csRemark.NullText = "";
      csRemark.Alignment = HorizontalAlignment.Left;
      
      ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] { csInsuranceId, csInsuranceName, csRemark });
      dg.TableStyles.Add(ts);
    }

    /// <summary>
    /// Shows the 1-based row position against the count of rows not marked deleted, so rows deleted
    /// but not yet saved are not counted.
    /// </summary>
    private void dg_CurrentCellChanged(object sender, System.EventArgs e) {
      try {
        // Skipped when Load left insurances null.
        if (insurances != null)
          txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(insurances, "Insurances"), "个保险险种");  
      }
      catch (Exception excp) {
        MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
      // The button index selects the action, so the order of buttons in tb must match these cases.
      switch (tb.Buttons.IndexOf(e.Button)) {
        case 0:  //第一个
          try {
            dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;
        
        case 1:  //上一个
          try {
            // Moves back by pageCount rows without going above row 0; with pageCount 10, row 14
            // goes to 4 and row 6 goes to 0.
            if (dg.CurrentCell.RowNumber < pageCount) dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
            else dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 2:  //下一个
          try {
            if (dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(insurances, "Insurances") >= pageCount)
              dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);

            // When pageCount or fewer rows remain after the current one, jumps to the last row;
            // for 25 rows at row 20, 25 - 1 - 20 = 4, so row 24 is selected.
            if (CountUnDeletedRecord(insurances, "Insurances") - 1 - dg.CurrentCell.RowNumber <= pageCount) 
              dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insurances, "Insurances") - 1, dg.CurrentCell.ColumnNumber);
            else 
              dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 3:  //最后一个
          try {
            // The last index comes from the count of undeleted rows, because deleted rows stay in
            // the table until the next save.
            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insurances, "Insurances") - 1, dg.CurrentCell.ColumnNumber);
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 4:  //添加  
          MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");
          try
          {
            // The new row takes a date-based key and the company, operator and time values before
            // it is added, so these never need typing in.
            DataRow newInsurance = insurances.Tables["Insurances"].NewRow();
            newInsurance["InsuranceId"] = assist.GetPrimaryKeyByDate();
            newInsurance["CompanyId"] = assist.CompanyId;
            newInsurance["Operator"] = assist.EmployeeId;
            newInsurance["OperationTime"] = DateTime.Now;
            // Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
            dg.DataSource = null;
            insurances.Tables["Insurances"].Rows.Add(newInsurance);
            dg.DataSource = dv;
            dg.Refresh();
            // Selects the new row, taken to be the last undeleted one, in column 1 so typing
            // starts in the name column.
            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insurances, "Insurances") - 1, 1);
            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(insurances, "Insurances"), "个保险险种");
          }
          catch (Exception excp)
          {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          break;

        case 5:  //删除   
          MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");
          try
          {
            // Skips rows already marked deleted and compares each key with the hidden column 0 of
            // the current grid row.
            for (int i = 0; i < insurances.Tables["Insurances"].Rows.Count; i++)
            {
              DataRow row = insurances.Tables["Insurances"].Rows[i];
              if (row.RowState != DataRowState.Deleted)
                if (row["InsuranceId"].ToString() == dg[dg.CurrentCell.RowNumber, 0].ToString())
                {
                  // Only marks the row deleted; it stays in the DataSet until a save accepts the
                  // changes.
                  row.Delete();
                  txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(insurances, "Insurances"), "个保险险种");
                  // Returns out of the whole handler after the first match, so at most one row is
                  // deleted per click.
                  return;
                }  
            }
          }
          catch (Exception excp)
          {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          
          break;
        
        case 6:  //保存    
          MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");
          try {
            if (CheckChanged(BindingContext, insurances, "Insurances")) {
              UpdateTrace(insurances, "Insurances", assist.EmployeeId);

              try {
                Cursor = Cursors.WaitCursor;
                // GetChanges sends only the added, modified and deleted rows.
                string success = insurance.UpdateInsurances(insurances.GetChanges());
                Cursor = Cursors.Default;

                // Success is judged by the returned message not containing "失败"; only then are the
                // local changes accepted and cleared.
                if (success.IndexOf("失败") == -1) {
                  insurances.AcceptChanges();
                  MessageBox.Show(success, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {
                  MessageBox.Show(success, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);            
                  // On failure the changes stay pending, so the user can retry Save.
                  break;
                }
              }
              catch (Exception excp) {
                Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);            
                break;
              }
            }
          
            // After AcceptChanges, deleted rows are removed from the table, so Rows.Count matches
            // the rows shown.
            int recordCount = insurances.Tables["Insurances"].Rows.Count;
            if (recordCount == 0) txtNavigation.Text = UpdateNavigator(0, recordCount, "个保险险种");
            else txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, recordCount, "个保险险种");
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }  

          break;
        
        case 7:  //刷新    
          MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");
          try {
            if (CheckChanged(BindingContext, insurances, "Insurances")) {
              // RejectChanges restores the last accepted local state; it does not fetch anything
              // again from the server.
              insurances.RejectChanges(); 
              txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(insurances, "Insurances"), "个保险险种");
            }
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }   
          break;

        case 8:  //打印             
          MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");
          // The working directory is saved here and restored in the finally block, so later
          // relative paths resolve from the same place whatever the report form does.
          string strPath = System.IO.Directory.GetCurrentDirectory();
          
          try {
            string rptPath = "";
            // Looks for the report file first in the working directory and then two levels up; if
            // neither exists, printing stops with a warning.
            if (System.IO.File.Exists(@"CrystalReport\crtInsuranceInput.rpt"))
              rptPath = @"CrystalReport\crtInsuranceInput.rpt";
            else if (System.IO.File.Exists(@"..\..\CrystalReport\crtInsuranceInput.rpt"))
              rptPath = @"..\..\CrystalReport\crtInsuranceInput.rpt";
            else {
              rptPath = "";
              MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              break;
            }   
                        
            // The missing-data check runs only after a report file is found.
            if (insurances == null)
            {
              MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);            
              break;
            }

            frmCrystalReport CrystalReport = new frmCrystalReport(insurances, rptPath, assist.CompanyReportHeader + "保险险种列表");
            CrystalReport.ShowDialog();                  
          }
          catch (Exception excp) {
            MessageBox.Show(excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }   
          finally {
            System.IO.Directory.SetCurrentDirectory(strPath);
          }
          break;
        
        case 9:  //退出  
          // When loading failed there is no data to check, so the form closes at once.
          if (!isError) {          
            MoveCurrencyCell(BindingContext, dg, insurances, "Insurances");

            // Unsaved changes open a Yes/No/Cancel prompt: Yes saves and closes only if the save
            // succeeds, No closes and drops the changes, and Cancel keeps the form open.
            if (CheckChanged(BindingContext, insurances, "Insurances")) {
              DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            
              if (result == DialogResult.Yes) {
                UpdateTrace(insurances, "Insurances", assist.EmployeeId);

                try {
                  Cursor = Cursors.WaitCursor;
                  string success = insurance.UpdateInsurances(insurances.GetChanges());
                  Cursor = Cursors.Default;

                  if (success.IndexOf("失败") == -1) {
                    MessageBox.Show(success, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ClientAssist.EnableMenu(MdiParent, assist);
                    // Closes only after a successful save; a failed or throwing save breaks out
                    // and leaves the form open with its changes.
                    Close();   
                  }
                  else {
                    MessageBox.Show(success, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);            
                    break;
                  }
                }
                catch (Exception excp) {
                  Cursor = Cursors.Default;
                  MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + excp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);            
                  break;
                }          
              }
              else if (result == DialogResult.No) {
                ClientAssist.EnableMenu(MdiParent, assist);
                Close();   
              }
              else break;
            }
            else  {
              ClientAssist.EnableMenu(MdiParent, assist);
              Close(); 
            }
          }
          else {
            ClientAssist.EnableMenu(MdiParent, assist);
            Close();
          }
          break;
      }
    }
  }
}
