/*
 * Base form for the client's windows. It sets up a fixed, centred dialog frame with a shared image
 * list, tooltip, help provider and file dialogs, and gives subclasses helpers that work on DataSet
 * tables and bound controls. On load it walks the control tree and hooks the list bound to each
 * DataGrid, so that deleting the last row rebinds the grid. It also records whether the MDI
 * parent's first menu item was disabled; on close it re-enables the menu through ClientAssist
 * unless another locked frmSuper child is still open. The remaining helpers cover duplicate and
 * change checks, row counting and lookup, tree building from one to three related tables,
 * navigator text, and file reading and writing. Helpers wrapped in try blocks show any exception
 * in a message box and, where they return a value, fall back to false, 0, null or an empty string;
 * the row lookups and tree builders have no such guard.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 基窗体
	/// </summary>
	public class frmSuper : System.Windows.Forms.Form
	{
		#region 成员变量
		/// <summary>
		/// Protected so subclasses can use the image list built from the form's resources; tree
		/// builders here take image indexes that refer to a list such as this one.
		/// </summary>
		protected System.Windows.Forms.ImageList il;
		/// <summary>
		/// Tooltip shared by subclass controls; it is created with components, so Dispose releases
		/// it along with the container.
		/// </summary>
		protected System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// Help provider and file dialogs for subclasses to use; unlike il and tt they are not
		/// created with components.
		/// </summary>
		protected System.Windows.Forms.HelpProvider hp;
		protected System.Windows.Forms.OpenFileDialog dlgOpenFile;
		protected System.Windows.Forms.SaveFileDialog dlgSaveFile;
		/// <summary>
		/// Designer container that owns il and tt; Dispose(true) disposes it before the base form
		/// is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		//实体业务类Assist的实例
		protected Assist assist = null;

		//初始数据集
		protected DataSet ds = null;

		//视图
		protected DataView dv = null;

		//临时行
		protected DataRow dr = null;

		//已挂上删除处理的表格视图
		private System.Collections.ArrayList hookedLists = new System.Collections.ArrayList();

		//本子窗体载入时锁定了主窗体的菜单
		private bool menuLocked = false;

		//用于判断是否有错误出现
		protected bool isError = false;
		//用于判断Combox是否为新增状态
		protected bool isNew = false;
		/// <summary>
		/// 页面记录数
		/// </summary>
		protected int pageCount = 17;
		/// <summary>
		/// 记录总数
		/// </summary>
		protected int recordCount = 0;
		#endregion

		#region 构造函数，析构函数，InitializeComponent方法
		/// <summary>
		/// Only builds the designer components; data fields such as assist and ds stay null until a
		/// subclass sets them.
		/// </summary>
		public frmSuper()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Managed components are released only when disposing is true, that is, from an explicit
		/// Dispose rather than a finalizer; the base call always runs.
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
        /// <summary>
        /// Designer setup: a 16x16 transparent image list loaded from resources, a fixed dialog
        /// border with no control box, minimize or maximize buttons, and a centred start position.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuper));
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.hp = new System.Windows.Forms.HelpProvider();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            // 
            // il
            // 
            this.il.ImageSize = new System.Drawing.Size(16, 16);
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmSuper
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(243)), ((byte)(255)));
            this.ClientSize = new System.Drawing.Size(788, 508);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSuper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基窗体";
        }
		#endregion

		#region 方法

		#region 基本方法
		/// <summary>
		/// 基本检查DataSet中iTableName表里的iColumnName列是否出现iPrimaryKey的重复
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <param name="iColumnName">输入：字段名</param> 
		/// <param name="iPrimaryKey">输入：主键值</param> 
		/// <returns>true : 检查通过   false : 检查不通过</returns>
		protected virtual bool CheckPrimaryKey(DataSet iDataSet,
			string iTableName, 
			string iColumnName, 
			string iPrimaryKey)
		{
			//检查值是否超出范围半角16个字符
			if(iPrimaryKey == "")
			{
				// An empty value never passes, before any table is read.
				return false;
			}
			else if(iPrimaryKey.Length > 16)
			{
				// Values longer than 16 characters are rejected without scanning the table.
				return false;
			}
				//检查值是否出现重复
			else
			{
				try
				{
					// Passes while the value occurs at most once among non-deleted rows, so a
					// value already saved in its own row still passes. Example: column values
					// "A","B","A" with key "A" bring count to 2 at the third row, which returns
					// false.
					int count = 0;
					for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
					{
						DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
						// Deleted rows are skipped because their current values cannot be read and
						// they no longer count.
						if(dataRow.RowState != DataRowState.Deleted) 
						{
							// Compared as strings, so a DBNull cell reads as "" and a numeric
							// column compares through its text form.
							if(dataRow[iColumnName].ToString() == iPrimaryKey)
							{
								count++;
								if(count > 1)
								{
									// Returns on the second match, without scanning the rest of
									// the table.
									return false;
								}
							}
						}
					}
				}
				catch(Exception exc)
				{
					// A missing table or column lands here as an exception; the check then counts
					// as failed.
					MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 基本检查DataSet中iTableName表里的iColumnName列是否出现iPrimaryKey的重复
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <param name="iColumnName">输入：字段名</param> 
		/// <param name="iPrimaryKey">输入：主键值</param> 
		/// <returns>true : 检查通过   false : 检查不通过</returns>
		protected virtual bool CheckPrimaryKeyUnlimited(DataSet iDataSet,
			string iTableName, 
			string iColumnName, 
			string iPrimaryKey)
		{
			//检查值是否出现重复
			try
			{
				// Unlike CheckPrimaryKey there is no empty or length check, and any single
				// non-deleted match fails, so this suits a value that is not yet in any row.
				for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
				{
					DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
					if(dataRow.RowState != DataRowState.Deleted) 
					{
						if(dataRow[iColumnName].ToString() == iPrimaryKey)
						{
							// First equal value found among non-deleted rows means a duplicate.
							return false;
						}
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 基本检查DataSet中iTableName是否存在修改
		/// </summary>
		/// <param name="iBindingContext">输入：BindingContext</param>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <returns>true : 检查通过   false : 检查不通过</returns>
		protected virtual bool CheckChanged(BindingContext iBindingContext,DataSet iDataSet, string iTableName)
		{
			try
			{
				// EndCurrentEdit first, so a pending edit in bound controls is written to the row
				// and counted by HasChanges. HasChanges looks at every table in the data set, not
				// only iTableName. On any exception the result is false, which reads as "no
				// changes".
				// Mono 的 EndCurrentEdit 不取控件上的值，先写回与当前行不同的控件值
				BindingManagerBase bm = iBindingContext[iDataSet,iTableName];
				// Each binding's control property is read by reflection and compared with the
				// current row's field as strings; only differing values are written back, so
				// unchanged controls do not mark the row. Position -1 means there is no current
				// row and nothing is written.
				foreach (Binding b in bm.Bindings)
					if (bm.Position != -1 && Convert.ToString(b.Control.GetType().GetProperty(b.PropertyName).GetValue(b.Control,null)) != Convert.ToString(((DataRowView)bm.Current)[b.BindingMemberInfo.BindingField]))
						b.WriteValue();
				// Commits the pending edit after the manual write-back, so both paths end with the
				// values in the row.
				iBindingContext[iDataSet,iTableName].EndCurrentEdit();
				// Mono 的绑定在焦点变化时也写回没有改的值，行就成了 Modified；值都没变的行不算修改
				foreach (DataTable table in iDataSet.Tables)
					foreach (DataRow row in table.Rows)
						if (row.RowState == DataRowState.Modified && !IsRowValueChanged(row))
							row.AcceptChanges();
				// Runs after Modified rows whose values all match their originals have been
				// accepted, so only real value changes are reported.
				return iDataSet.HasChanges();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// 行中是否有值与原值不同
		/// </summary>
		private static bool IsRowValueChanged(DataRow iRow)
		{
			// Only called for Modified rows, which always have an Original version to read.
			// object.Equals treats two DBNull values as equal and compares boxed values by value,
			// so an int 5 written back as 5 is not a change.
			foreach (DataColumn column in iRow.Table.Columns)
				if (!object.Equals(iRow[column, DataRowVersion.Original], iRow[column]))
					return true;
			return false;
		}

		/// <summary>
		/// 基本检查DataSet是否存在修改
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <returns>true : 检查通过   false : 检查不通过</returns>
		protected virtual bool CheckChanged(DataSet iDataSet)
		{
			try
			{
				// Reports pending changes in any table of the set, with no EndCurrentEdit, so an
				// edit still open in a bound control is not counted.
				return iDataSet.HasChanges();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// 移动cell，接受修改，数据库不支持强制数字类型转换
		/// </summary>
		/// <param name="iBindingContext">输入：BindingContext</param>
		/// <param name="dg">输入：DataGrid</param>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param>
		protected virtual void MoveCurrencyCell(BindingContext iBindingContext,
			DataGrid dg,
			DataSet iDataSet,
			string iTableName)
		{
			try
			{
				if(iDataSet != null)
				{
					// The current cell is saved first so the grid can be returned to the same row
					// and column after the move.
					int rowNumber = dg.CurrentCell.RowNumber;
					int columnNumber = dg.CurrentCell.ColumnNumber;
					//移动cell（Mono 的 DataGrid 没有行时移动会出错；没有绑定时也没有行）
					if (dg.DataSource != null && dg.BindingContext[dg.DataSource,dg.DataMember].Count > 0)
					{
						// Moving to (-1,-1) and back forces the grid to leave the cell being
						// edited, which ends the edit in the grid before the binding manager
						// commits it.
						dg.CurrentCell = new DataGridCell(-1,-1);
						dg.CurrentCell = new DataGridCell(rowNumber,columnNumber);
					}
					//接受修改,数据库不支持强制数字类型转换
					iBindingContext[iDataSet,iTableName].EndCurrentEdit();
				}
			}
			catch(Exception exc)
			{
				// Failures only show a message; no result is returned, so callers cannot tell
				// whether the edit was committed.
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Mono 的 DataGrid 删除最后一行后，当前行仍是已删除的行，再点击、移动或设置当前单元格都会出错：
		/// 窗体显示时给每个表格绑定的视图挂上处理，删除最后一行后重新绑定表格，回到新的最后一行
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The base load runs first so Load handlers in subclasses have already bound their
			// grids when they are hooked.
			base.OnLoad(e);
			HookDataGrids(this);
			// Set once at load: true only for an MDI child whose parent has a menu whose first
			// item is disabled at that moment.
			menuLocked = IsMdiChild && MdiParent.Menu != null && MdiParent.Menu.MenuItems.Count > 0 && !MdiParent.Menu.MenuItems[0].Enabled;
		}

		/// <summary>
		/// 锁定了主窗体菜单的子窗体无论怎样关闭（如 Ctrl+F4），都解锁菜单；
		/// 另一个锁定菜单的子窗体还开着时（如刷新窗体时新开的同一窗体）不解锁
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			// Base close handling runs first; forms that did not lock the menu leave it alone.
			base.OnClosed(e);
			if(!menuLocked)
				return;
			// Any other open frmSuper child that also locked the menu keeps it locked, so only the
			// last such child to close re-enables it.
			foreach(Form child in MdiParent.MdiChildren)
				if(child != this && child is frmSuper && ((frmSuper)child).menuLocked)
					return;
			// assist may still be null if the subclass never set it; it is passed on as it stands.
			ClientAssist.EnableMenu(MdiParent, assist);
		}

		/// <summary>
		/// Recurses through all nested containers, so grids inside panels or tab pages are hooked
		/// too.
		/// </summary>
		private void HookDataGrids(Control iControl)
		{
			foreach(Control control in iControl.Controls)
			{
				if(control is DataGrid)
				{
					((DataGrid)control).DataSourceChanged += new EventHandler(dataGrid_DataSourceChanged);
					// Called immediately so a grid already bound at load gets hooked without
					// waiting for a DataSourceChanged event.
					dataGrid_DataSourceChanged(control, EventArgs.Empty);
				}
				HookDataGrids(control);
			}
		}

		private void dataGrid_DataSourceChanged(object sender, EventArgs e)
		{
			// Only list sources that implement IBindingList, such as DataView, raise ListChanged;
			// other sources are ignored.
			DataGrid grid = (DataGrid)sender;
			IBindingList list = grid.DataSource as IBindingList;
			// A list is hooked only once per form, and hooked lists are never removed, so the
			// handler keeps the grid that first hooked it.
			if(list == null || hookedLists.Contains(list))
				return;
			hookedLists.Add(list);
			list.ListChanged += delegate(object source, ListChangedEventArgs args)
			{
				// Acts only when the grid still shows this list and its current row now lies past
				// the end. Example: 5 rows with row 4 current; deleting it leaves Count 4, and 4
				// >= 4 triggers the rebind.
				if(args.ListChangedType == ListChangedType.ItemDeleted && grid.DataSource == list && grid.CurrentCell.RowNumber >= list.Count)
				{
					int columnNumber = grid.CurrentCell.ColumnNumber;
					// Setting DataSource to null and back makes the grid rebuild its rows from the
					// list.
					grid.DataSource = null;
					grid.DataSource = list;
					// With an empty list no cell is set; otherwise the last row (Count - 1)
					// becomes current in the column that was current before.
					if(list.Count > 0)
						grid.CurrentCell = new DataGridCell(list.Count - 1,columnNumber);
				}
			};
		}

		/// <summary>
		/// 表格加入列的编辑框时接上 dgTextBox_KeyPress
		/// </summary>
		protected virtual void dg_ControlAdded(object sender, ControlEventArgs e)
		{
			// Has an effect only once wired to a grid's ControlAdded event; each new
			// DataGridTextBox then gets the key handler.
			if(e.Control is DataGridTextBox)
				e.Control.KeyPress += new KeyPressEventHandler(this.dgTextBox_KeyPress);
		}

		/// <summary>
		/// Mono 的 DataGrid 按 Tab 移到下一格后，才把 Tab 字符送给刚离开的（已隐藏的）编辑框，
		/// 编辑框因此算作修改中，表格横向滚动到该列时会把它的旧文字写入别的行：恢复为未修改
		/// </summary>
		private void dgTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Key presses on a visible edit box are left alone, so normal typing still starts an
			// edit.
			if(!((Control)sender).Visible)
				((DataGridTextBox)sender).IsInEditOrNavigateMode = true;
		}

		/// <summary>
		/// 更改操作者和操作时间
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <param name="iOperator">输入：操作者</param> 
		protected virtual void UpdateTrace(DataSet iDataSet, string iTableName, string iOperator)
		{
			// Only rows in Modified state are stamped; added rows keep whatever Operator and
			// OperationTime they have.
			try
			{
				for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
				{
					DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
					if(dataRow.RowState == DataRowState.Modified)
					{
						// The table must have Operator and OperationTime columns; if not, the
						// exception stops the loop after any rows already stamped.
						dataRow["Operator"] = iOperator;
						// Local clock time of the client, taken separately for each row.
						dataRow["OperationTime"] = DateTime.Now;
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 刷新标签，显示记录数
		/// </summary>
		/// <param name="iBindingContext">输入：BindingContext</param>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <param name="iDescription">输入：描述</param> 
		/// <returns>string:NavigatorLabel</returns>
		protected virtual string UpdateNavigator(BindingContext iBindingContext,DataSet iDataSet, string iTableName, string iDescription)
		{
			try
			{
				// Position is zero-based, so 1 is added. Example: position 0 of 5 with description
				// "条" gives "第1/5条"; with no current row Position is -1 and the text starts "第0/".
				return "第" + (iBindingContext[iDataSet,iTableName].Position + 1)
					+ "/" + iBindingContext[iDataSet,iTableName].Count
					+ iDescription;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return "";
			}
		}
		/// <summary>
		/// 刷新标签，显示记录数
		/// </summary>
		/// <param name="iPosition">输入：记录的位置</param>
		/// <param name="iRecordCount">输入：记录总数</param> 
		/// <param name="iDescription">输入：描述</param> 
		/// <returns>string:NavigatorLabel</returns>
		protected virtual string UpdateNavigator(int iPosition,int iRecordCount, string iDescription)
		{
			// Unlike the other overload, the position is used as given, with no +1.
			return "第" + iPosition
				+ "/" + iRecordCount
				+ iDescription;
		}

		/// <summary>
		/// 不接受修改，返回是否有未删除的记录
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param> 
		/// <returns>bool</returns>
		protected virtual bool RejectDataSet(DataSet iDataSet,string iTableName)
		{
			// Deleted rows must be counted before RejectChanges, which restores them and removes
			// added rows.
			try
			{
				//记录删除的记录
				int k =0;
				// Counts Deleted rows in the named table only, while RejectChanges below acts on
				// every table in the set.
				for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
				{
					DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
					if(dataRow.RowState == DataRowState.Deleted) k++;
				}
				//不接受修改
				iDataSet.RejectChanges();
				//Mono 的绑定控件不显示 RejectChanges 的结果，通知绑定刷新
				((CurrencyManager)this.BindingContext[iDataSet,iTableName]).Refresh();
				//是否有未删除记录
				if(iDataSet.Tables[iTableName].Rows.Count ==0 || k == iDataSet.Tables[iTableName].Rows.Count) return false;
				// Reached when the table has rows after the rollback and their number differs from
				// the count of rows deleted before it. Example: 3 rows, 1 deleted: k=1, 3 rows
				// after rollback, so true; with all 3 deleted, k=3 equals 3, so false.
				return true;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On any failure the caller is told there are no remaining records.
				return false;
			}
		}

		/// <summary>
		/// 返回当前数据行
		/// </summary>
		/// <param name="tb">输入：ToolBar</param>
		/// <param name="dg">输入：DataGrid</param>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param>
		/// <param name="iColumnName">输入：字段名</param> 
		/// <returns>DataRow</returns>
		protected virtual DataRow GetCurrenctDataRow(ToolBar tb, DataGrid dg,DataSet iDataSet,string iTableName, string iColumnName)
		{
			// Returns null unless the data set is present and toolbar button 0 is disabled while
			// button 1 is enabled.
			try
			{
				if(iDataSet != null)
				{
					if(!tb.Buttons[0].Enabled
						&& tb.Buttons[1].Enabled)
					{
						// The key is the text in column 0 of the grid's current row, matched
						// against iColumnName in the table, not against the grid's own row index.
						string primaryKey =  dg[dg.CurrentCell.RowNumber,0].ToString(); 
						for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
						{
							DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
							if(dataRow.RowState != DataRowState.Deleted
								&& dataRow[iColumnName].ToString() == primaryKey) 
							{
								// First non-deleted row whose value equals the key as text; later
								// duplicates are never returned.
								return dataRow;
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Null here is the same result as "no matching row", so callers cannot tell an
				// error from a miss.
				return null;
			}
			return null;
		}

		/// <summary>
		/// 统计未被删除的记录数
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param>
		/// <returns>统计的记录数</returns>
		protected virtual int CountUnDeletedRecord(DataSet iDataSet,string iTableName)
		{
			// Returns 0 for a missing table as well as an empty one, since the exception resets
			// count.
			int count = 0;
			try
			{
				for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
				{
					DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
					if(dataRow.RowState != DataRowState.Deleted) 
					{
						count++;
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				count = 0;
			}
			return count;
		}
		/// <summary>
		/// 统计未被删除的记录数
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：表名</param>
		/// <param name="iColumnName">输入：字段名</param> 
		/// <param name="iColumnValue">输入：字段值</param> 
		/// <returns>统计的记录数</returns>
		protected virtual int CountUnDeletedRecord(DataSet iDataSet,string iTableName,string iColumnName,string iColumnValue)
		{
			// Counts non-deleted rows whose column text equals iColumnValue; DBNull reads as ""
			// and so matches an empty value.
			int count = 0;
			try
			{
				for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
				{
					DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
					if(dataRow.RowState != DataRowState.Deleted 
						&& dataRow[iColumnName].ToString() == iColumnValue) 
					{
						count++;
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Any exception, such as an unknown column, resets the count to 0 after showing
				// the message.
				count = 0;
			}
			return count;
		}

		/// <summary>
		/// 查询数据行，返回数据集中的行号
		/// </summary>
		/// <param name="iDataTable">输入：表</param>
		/// <param name="iPrimaryKeyColumnName">输入：列名</param>
		/// <param name="iPrimaryKey">输入：查询条件</param>
		/// <returns>返回数据集中的行号,-1表示没找到</returns>
		protected virtual int GetCurrentDataRowNumber(DataTable iDataTable,string iPrimaryKeyColumnName,string iPrimaryKey)
		{
			// Substring match: the first non-deleted row whose text contains iPrimaryKey wins.
			// Example: "12" matches "A120". An empty key matches the first non-deleted row,
			// because IndexOf("") returns 0.
			for(int i = 0; i < iDataTable.Rows.Count; i++)
			{
				DataRow dataRow = iDataTable.Rows[i];
				if(dataRow.RowState != DataRowState.Deleted
					&& dataRow[iPrimaryKeyColumnName].ToString().IndexOf(iPrimaryKey) != -1) 
				{
					// The index is into Rows, where deleted rows still take a position, so it may
					// differ from a row's position in a view.
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 查询数据行，返回数据集中的行号
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：索引表的名称</param>
		/// <param name="iPrimaryKeyColumnName">输入：列名</param>
		/// <param name="iPrimaryKey">输入：查询条件</param>
		/// <returns>返回数据集中的行号,-1表示没找到</returns>
		protected virtual int GetCurrentDataRowNumber(DataSet iDataSet,string iTableName,string iPrimaryKeyColumnName,string iPrimaryKey)
		{
			// Same contains-match as the DataTable overload, after looking up the table by name;
			// an unknown name throws, since there is no try block.
			for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
			{
				DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
				if(dataRow.RowState != DataRowState.Deleted
					&& dataRow[iPrimaryKeyColumnName].ToString().IndexOf(iPrimaryKey) != -1) 
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 查询数据行，返回数据集中的行号
		/// </summary>
		/// <param name="iDataTable">输入：表</param>
		/// <param name="iPrimaryKeyColumnName">输入：列名</param>
		/// <param name="iPrimaryKey">输入：查询条件</param>
		/// <returns>返回数据集中的行号,-1表示没找到</returns>
		protected virtual int GetCurrentDataRowNumberExact(DataTable iDataTable,string iPrimaryKeyColumnName,string iPrimaryKey)
		{
			// Exact text equality, case-sensitive, instead of the contains-match of
			// GetCurrentDataRowNumber.
			for(int i = 0; i < iDataTable.Rows.Count; i++)
			{
				DataRow dataRow = iDataTable.Rows[i];
				if(dataRow.RowState != DataRowState.Deleted
					&& dataRow[iPrimaryKeyColumnName].ToString() == iPrimaryKey) 
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 查询数据行，返回数据集中的行号
		/// </summary>
		/// <param name="iDataSet">输入：DataSet</param>
		/// <param name="iTableName">输入：索引表的名称</param>
		/// <param name="iPrimaryKeyColumnName">输入：列名</param>
		/// <param name="iPrimaryKey">输入：查询条件</param>
		/// <returns>返回数据集中的行号,-1表示没找到</returns>
		protected virtual int GetCurrentDataRowNumberExact(DataSet iDataSet,string iTableName,string iPrimaryKeyColumnName,string iPrimaryKey)
		{
			// Exact-match version that looks up the table by name; returns -1 when no non-deleted
			// row matches.
			for(int i = 0; i < iDataSet.Tables[iTableName].Rows.Count; i++)
			{
				DataRow dataRow = iDataSet.Tables[iTableName].Rows[i];
				if(dataRow.RowState != DataRowState.Deleted
					&& dataRow[iPrimaryKeyColumnName].ToString() == iPrimaryKey) 
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="index1">输入：ImageIndex</param>
		protected virtual void AddTreeNodes(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1, 
			int index1)
		{
			// Replaces all nodes; every row, deleted or not, becomes one root node with the same
			// icon for normal and selected.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow[iColumnName1].ToString());
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index1;
			}
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddTreeNodes(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1, 
			DataTable iDataTable2,
			string iColumnName2,
			int index1,
			int index2,
			int index3)
		{
			// Two-level tree: a table2 row becomes a child of every table1 row with the same
			// iColumnName1 text, so table2 must also have that column. Duplicate parent values
			// each get the full set of children.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				// A full scan of table2 for each table1 row: the work grows with the product of
				// the two row counts.
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName1].ToString() == dataRow2[iColumnName1].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.ImageIndex = index3;
						treeNodeChild.SelectedImageIndex = index3;
					}
				}
			}
		}

		/// <summary>
		/// 添加TreeNodes，包含其他
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddOtherTreeNodes(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1, 
			DataTable iDataTable2,
			string iColumnName2,
			int index1,
			int index2,
			int index3)
		{
			// Built like the two-level AddTreeNodes, then followed by a "其他" root for unmatched
			// table2 rows.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName1].ToString() == dataRow2[iColumnName1].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.ImageIndex = index3;
						treeNodeChild.SelectedImageIndex = index3;
					}
				}
			}
			// The "其他" node is always added, even when every table2 row found a parent.
			TreeNode treeNodeOther = tv.Nodes.Add("其他");
			treeNodeOther.ImageIndex = index1;
			treeNodeOther.SelectedImageIndex = index2;
			// A table2 row goes under "其他" only when no table1 row shares its iColumnName1 text
			// and its own display text is not empty.
			for(int k = 0; k < iDataTable2.Rows.Count;k++)
			{
				DataRow dataRow4 = iDataTable2.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName2].ToString();
				for(int m = 0; m < iDataTable1.Rows.Count; m++)
				{
					DataRow dataRow3 = iDataTable1.Rows[m];
					if(dataRow3[iColumnName1].ToString() == dataRow4[iColumnName1].ToString())
					{
						find = true;
						name = "";
						break;
					}
				}
				if(!find && name != "")
				{
					TreeNode treeNodeChild = treeNodeOther.Nodes.Add(name);
					treeNodeChild.ImageIndex = index3;
					treeNodeChild.SelectedImageIndex = index3;
				}
			}
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param> 
		/// <param name="iDataTable3">输入：DataTable</param>
		/// <param name="iColumnName3">输入：字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddTreeNodes(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1, 
			DataTable iDataTable2,
			string iColumnName2,
			DataTable iDataTable3,
			string iColumnName3,
			int index1,
			int index2,
			int index3)
		{
			// Three levels: table2 rows attach to table1 rows by iColumnName1, and table3 rows
			// attach to table2 rows by iColumnName2; both upper levels use index1/index2 and only
			// the leaves use index3.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName1].ToString() == dataRow2[iColumnName1].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.ImageIndex = index1;
						treeNodeChild.SelectedImageIndex = index2;
						for(int k = 0; k < iDataTable3.Rows.Count; k++)
						{
							DataRow dataRow3 = iDataTable3.Rows[k];
							if(dataRow2[iColumnName2].ToString() == dataRow3[iColumnName2].ToString())
							{
								TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow3[iColumnName3].ToString());
								treeNodeChild1.ImageIndex = index3;
								treeNodeChild1.SelectedImageIndex = index3;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 添加TreeNodes，包含其他
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param> 
		/// <param name="iDataTable3">输入：DataTable</param>
		/// <param name="iColumnName3">输入：字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddOtherTreeNodes(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1, 
			DataTable iDataTable2,
			string iColumnName2,
			DataTable iDataTable3,
			string iColumnName3,
			int index1,
			int index2,
			int index3)
		{
			// Same three-level build as AddTreeNodes, followed by catch-all "其他" branches for rows
			// whose parent value is not found.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName1].ToString() == dataRow2[iColumnName1].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.ImageIndex = index1;
						treeNodeChild.SelectedImageIndex = index2;
						for(int k = 0; k < iDataTable3.Rows.Count; k++)
						{
							DataRow dataRow3 = iDataTable3.Rows[k];
							if(dataRow2[iColumnName2].ToString() == dataRow3[iColumnName2].ToString())
							{
								TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow3[iColumnName3].ToString());
								treeNodeChild1.ImageIndex = index3;
								treeNodeChild1.SelectedImageIndex = index3;
							}
						}
					}
				}
			}
			// The first "其他" root collects table2 rows with no matching table1 row, each with its
			// own table3 children.
			TreeNode treeNodeOther = tv.Nodes.Add("其他");
			treeNodeOther.ImageIndex = index1;
			treeNodeOther.SelectedImageIndex = index2;
			for(int k = 0; k < iDataTable2.Rows.Count;k++)
			{
				DataRow dataRow4 = iDataTable2.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName2].ToString();
				for(int m = 0; m < iDataTable1.Rows.Count; m++)
				{
					DataRow dataRow3 = iDataTable1.Rows[m];
					if(dataRow3[iColumnName1].ToString() == dataRow4[iColumnName1].ToString())
					{
						find = true;
						name = "";
						break;
					}
				}
				if(!find && name != "")
				{
					TreeNode treeNodeChild = treeNodeOther.Nodes.Add(name);
					treeNodeChild.ImageIndex = index1;
					treeNodeChild.SelectedImageIndex = index2;
					for(int m = 0; m < iDataTable3.Rows.Count;m++)
					{
						DataRow dataRow5 = iDataTable3.Rows[m];
						// Children of an orphan node are matched by the node's display text
						// against table3's iColumnName2, because the node carries no Tag.
						if(treeNodeChild.Text == dataRow5[iColumnName2].ToString())
						{
							TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow5[iColumnName3].ToString());
							treeNodeChild1.ImageIndex = index3;
							treeNodeChild1.SelectedImageIndex = index3;
						}
					}
				}
			}
			// The second "其他" sits under the first one, not at the root, and holds table3 rows
			// whose iColumnName2 value appears in no table2 row.
			TreeNode treeNodeOther1 = treeNodeOther.Nodes.Add("其他");
			treeNodeOther1.ImageIndex = index1;
			treeNodeOther1.SelectedImageIndex = index2;
			for(int k = 0; k < iDataTable3.Rows.Count; k++)
			{
				DataRow dataRow4 = iDataTable3.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName3].ToString();
				for(int m = 0; m < iDataTable2.Rows.Count;m++)
				{
					DataRow dataRow5 = iDataTable2.Rows[m];
					if(dataRow5[iColumnName2].ToString() == dataRow4[iColumnName2].ToString())
					{
						find = true;
						name = "";
						break;
					}
				}
				if(!find && name != "")
				{
					TreeNode treeNodeChild = treeNodeOther1.Nodes.Add(name);
					treeNodeChild.ImageIndex = index3;
					treeNodeChild.SelectedImageIndex = index3;
				}
			}
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iColumnName12">输入：Id字段名</param>
		/// <param name="index1">输入：ImageIndex</param>
		protected virtual void AddTreeNodesId(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1,
			string iColumnName12, 
			int index1)
		{
			// Like AddTreeNodes, but each node's Tag holds the id column's text, so callers can
			// identify a node by id instead of display text.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow[iColumnName1].ToString());
				treeNode.Tag = dataRow[iColumnName12].ToString();
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index1;
			}
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iColumnName12">输入：Id字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>   
		/// <param name="iColumnName22">输入：Id字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddTreeNodesId(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1,
			string iColumnName12,
			DataTable iDataTable2,
			string iColumnName2, 
			string iColumnName22,
			int index1,
			int index2,
			int index3)
		{
			// Parents and children are linked by the id column iColumnName12, which table2 must
			// also contain, rather than by display text.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.Tag = dataRow1[iColumnName12].ToString();
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName12].ToString() == dataRow2[iColumnName12].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.Tag = dataRow2[iColumnName22].ToString();
						treeNodeChild.ImageIndex = index3;
						treeNodeChild.SelectedImageIndex = index3;
					}
				}
			}
		}

		/// <summary>
		/// 添加OtherTreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iColumnName12">输入：Id字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>   
		/// <param name="iColumnName22">输入：Id字段名</param>  
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddOtherTreeNodesId(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1,
			string iColumnName12,
			DataTable iDataTable2,
			string iColumnName2, 
			string iColumnName22,
			int index1,
			int index2,
			int index3)
		{
			// Id-linked two-level tree with a "其他" root whose Tag is "", so it can be told apart
			// from real nodes.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.Tag = dataRow1[iColumnName12].ToString();
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName12].ToString() == dataRow2[iColumnName12].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.Tag = dataRow2[iColumnName22].ToString();
						treeNodeChild.ImageIndex = index3;
						treeNodeChild.SelectedImageIndex = index3;
					}
				}
			}
			TreeNode treeNodeOther = tv.Nodes.Add("其他");
			treeNodeOther.Tag = "";
			treeNodeOther.ImageIndex = index1;
			treeNodeOther.SelectedImageIndex = index2;
			// A table2 row becomes an orphan child only if its parent id matches no table1 row and
			// both its name and its id are non-empty.
			for(int k = 0; k < iDataTable2.Rows.Count;k++)
			{
				DataRow dataRow4 = iDataTable2.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName2].ToString();
				string id = dataRow4[iColumnName22].ToString();
				for(int m = 0; m < iDataTable1.Rows.Count; m++)
				{
					DataRow dataRow3 = iDataTable1.Rows[m];
					if(dataRow3[iColumnName12].ToString() == dataRow4[iColumnName12].ToString())
					{
						find = true;
						name = "";
						id = "";
						break;
					}
				}
				if(!find && name != "" && id != "")
				{
					TreeNode treeNodeChild = treeNodeOther.Nodes.Add(name);
					treeNodeChild.Tag = id;
					treeNodeChild.ImageIndex = index3;
					treeNodeChild.SelectedImageIndex = index3;
				}
			}
		}

		/// <summary>
		/// 添加TreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iColumnName12">输入：Id字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>  
		/// <param name="iColumnName22">输入：Id字段名</param>
		/// <param name="iDataTable3">输入：DataTable</param>
		/// <param name="iColumnName3">输入：字段名</param>   
		/// <param name="iColumnName32">输入：Id字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddTreeNodesId(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1,
			string iColumnName12,
			DataTable iDataTable2,
			string iColumnName2, 
			string iColumnName22,
			DataTable iDataTable3,
			string iColumnName3, 
			string iColumnName32,
			int index1,
			int index2,
			int index3)
		{
			// Three-level id tree: table2 links to table1 through iColumnName12, and table3 links
			// to table2 through iColumnName22; each node's Tag holds its own id.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.Tag = dataRow1[iColumnName12].ToString();
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName12].ToString() == dataRow2[iColumnName12].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.Tag = dataRow2[iColumnName22].ToString();
						treeNodeChild.ImageIndex = index1;
						treeNodeChild.SelectedImageIndex = index2;
						for(int k = 0; k < iDataTable3.Rows.Count; k++)
						{
							DataRow dataRow3 = iDataTable3.Rows[k];
							if(dataRow2[iColumnName22].ToString() == dataRow3[iColumnName22].ToString())
							{
								TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow3[iColumnName3].ToString());
								treeNodeChild1.Tag = dataRow3[iColumnName32].ToString();
								treeNodeChild1.ImageIndex = index3;
								treeNodeChild1.SelectedImageIndex = index3;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 添加OtherTreeNodes
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iDataTable1">输入：DataTable</param>
		/// <param name="iColumnName1">输入：字段名</param>
		/// <param name="iColumnName12">输入：Id字段名</param>
		/// <param name="iDataTable2">输入：DataTable</param>
		/// <param name="iColumnName2">输入：字段名</param>   
		/// <param name="iColumnName22">输入：Id字段名</param>   
		/// <param name="iDataTable3">输入：DataTable</param>
		/// <param name="iColumnName3">输入：字段名</param>   
		/// <param name="iColumnName32">输入：Id字段名</param>   
		/// <param name="index1">输入：ImageIndex</param>
		/// <param name="index2">输入：SelectedImageIndex</param>
		/// <param name="index3">输入：次节点：SelectedImageIndex</param>
		protected virtual void AddOtherTreeNodesId(TreeView tv, 
			DataTable iDataTable1,
			string iColumnName1,
			string iColumnName12,
			DataTable iDataTable2,
			string iColumnName2, 
			string iColumnName22,
			DataTable iDataTable3,
			string iColumnName3, 
			string iColumnName32,
			int index1,
			int index2,
			int index3)
		{
			// Id-linked three-level tree plus nested "其他" branches, the same layout as the
			// text-based AddOtherTreeNodes.
			tv.Nodes.Clear();
			for(int i = 0; i < iDataTable1.Rows.Count; i++)
			{
				DataRow dataRow1 = iDataTable1.Rows[i];
				TreeNode treeNode = tv.Nodes.Add(dataRow1[iColumnName1].ToString());
				treeNode.Tag = dataRow1[iColumnName12].ToString();
				treeNode.ImageIndex = index1;
				treeNode.SelectedImageIndex = index2;
				for(int j = 0; j < iDataTable2.Rows.Count; j++)
				{
					DataRow dataRow2 = iDataTable2.Rows[j];
					if(dataRow1[iColumnName12].ToString() == dataRow2[iColumnName12].ToString())
					{
						TreeNode treeNodeChild = treeNode.Nodes.Add(dataRow2[iColumnName2].ToString());
						treeNodeChild.Tag = dataRow2[iColumnName22].ToString();
						treeNodeChild.ImageIndex = index1;
						treeNodeChild.SelectedImageIndex = index2;
						for(int k = 0; k < iDataTable3.Rows.Count; k++)
						{
							DataRow dataRow3 = iDataTable3.Rows[k];
							if(dataRow2[iColumnName22].ToString() == dataRow3[iColumnName22].ToString())
							{
								TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow3[iColumnName3].ToString());
								treeNodeChild1.Tag = dataRow3[iColumnName32].ToString();
								treeNodeChild1.ImageIndex = index3;
								treeNodeChild1.SelectedImageIndex = index3;
							}
						}
					}
				}
			}
			TreeNode treeNodeOther = tv.Nodes.Add("其他");
			treeNodeOther.Tag = "";
			treeNodeOther.ImageIndex = index1;
			treeNodeOther.SelectedImageIndex = index2;
			for(int k = 0; k < iDataTable2.Rows.Count;k++)
			{
				DataRow dataRow4 = iDataTable2.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName2].ToString();
				string id = dataRow4[iColumnName22].ToString();
				for(int m = 0; m < iDataTable1.Rows.Count; m++)
				{
					DataRow dataRow3 = iDataTable1.Rows[m];
					if(dataRow3[iColumnName12].ToString() == dataRow4[iColumnName12].ToString())
					{
						find = true;
						name = "";
						id = "";
						break;
					}
				}
				if(!find && name != "" && id != "")
				{
					TreeNode treeNodeChild = treeNodeOther.Nodes.Add(name);
					treeNodeChild.Tag = id;
					treeNodeChild.ImageIndex = index1;
					treeNodeChild.SelectedImageIndex = index2;
					for(int m = 0; m < iDataTable3.Rows.Count;m++)
					{
						DataRow dataRow5 = iDataTable3.Rows[m];
						// Orphan table2 nodes get their table3 children by comparing the Tag (the
						// table2 id) with table3's iColumnName22.
						if(treeNodeChild.Tag.ToString() == dataRow5[iColumnName22].ToString())
						{
							TreeNode treeNodeChild1 = treeNodeChild.Nodes.Add(dataRow5[iColumnName3].ToString());
							treeNodeChild1.Tag = dataRow5[iColumnName32].ToString();
							treeNodeChild1.ImageIndex = index3;
							treeNodeChild1.SelectedImageIndex = index3;
						}
					}
				}
			}
			// Nested under the first "其他"; collects table3 rows whose iColumnName22 matches no
			// table2 row and that have a non-empty name and id.
			TreeNode treeNodeOther1 = treeNodeOther.Nodes.Add("其他");
			treeNodeOther1.Tag = "";
			treeNodeOther1.ImageIndex = index1;
			treeNodeOther1.SelectedImageIndex = index2;
			for(int k = 0; k < iDataTable3.Rows.Count; k++)
			{
				DataRow dataRow4 = iDataTable3.Rows[k];
				bool find = false;
				string name = dataRow4[iColumnName3].ToString();
				string id = dataRow4[iColumnName32].ToString();
				for(int m = 0; m < iDataTable2.Rows.Count;m++)
				{
					DataRow dataRow5 = iDataTable2.Rows[m];
					if(dataRow5[iColumnName22].ToString() == dataRow4[iColumnName22].ToString())
					{
						find = true;
						name = "";
						id = "";
						break;
					}
				}
				if(!find && name != "" && id != "")
				{
					TreeNode treeNodeChild = treeNodeOther1.Nodes.Add(name);
					treeNodeChild.Tag = id;
					treeNodeChild.ImageIndex = index3;
					treeNodeChild.SelectedImageIndex = index3;
				}
			}
		}

		/// <summary>
		/// 查找DataGrid中指定列的值等于iText的行号
		/// </summary>
		/// <param name="dg">输入：dg</param>
		/// <param name="index">输入：列号</param>
		/// <param name="count">输入：查找的行数</param>
		/// <param name="iText">输入：查找的值</param>
		/// <returns>行号,-1表示没找到</returns>
		protected virtual int GetDataGridRowNumber(DataGrid dg,
			int index,
			int count, 
			string iText)
		{
			// Scans only the first count rows; count must not exceed the grid's row count, since
			// the indexer is not bounds-checked here.
			for(int i = 0; i < count; i++)
			{
				// Compares the cell's text exactly, and returns the first match in grid order.
				if(dg[i,index].ToString() == iText) return i;
			}
			return -1;
		}

		/// <summary>
		/// 递归循环考虑优化的效率问题，而没有将Id和父Id的数据类型规定为某一类型，只要class有int类型，则以int处理，如果只有
		/// string类型，则以string处理
		/// </summary>
		/// <param name="tv">输入：TreeView</param>
		/// <param name="iNode">输入：父节点</param>
		/// <param name="iDataTable">输入：DataTable</param>
		/// <param name="iColumnName1">输入：TreeNode名字字段名</param>
		/// <param name="iColumnName2">输入：TreeNode的Tag--id字段名</param>
		/// <param name="iColumnName3">输入：TreeNode的父的ID</param>
		/// <param name="iParentId">输入：父id---这个不用可以在bo里面进行一次查找</param>
		protected virtual void AddTreeNodesUnlimited(TreeView tv, 
			TreeNode iNode,
			DataTable iDataTable,
			string iColumnName1,
			string iColumnName2,
			string iColumnName3,
			string iParentId)
		{
			DataView view = new DataView(iDataTable);
			// iParentId goes into the filter as a quoted string literal, which the expression
			// converts to the column's type. Each call opens a fresh DataView over the same table. The recursion
			// goes as deep as the tree, so parent ids must not form a cycle. This method never
			// clears tv; callers clear it before the root call.
			view.RowFilter = iColumnName3 + " = '" + iParentId.Replace("'", "''") + "'";
			// Rows are visited in view order, which is the table's row order because no Sort is
			// set.
			foreach(DataRowView rows in view)
			{
				// A null iNode means the top level: matching rows become roots of tv. Example:
				// rows (Id 1, Parent 0) and (Id 2, Parent 1), root call with "0", add 1 at the
				// root, then recurse with "1" to add 2 under it.
				if(iNode == null)
				{
					TreeNode tn = tv.Nodes.Add(rows[iColumnName1].ToString());
					tn.Tag = rows[iColumnName2].ToString();
					AddTreeNodesUnlimited(tv,
						tn,
						iDataTable,
						iColumnName1,
						iColumnName2,
						iColumnName3,
						rows[iColumnName2].ToString());
				}
				else
				{
					TreeNode tn = iNode.Nodes.Add(rows[iColumnName1].ToString());
					tn.Tag = rows[iColumnName2].ToString();
					AddTreeNodesUnlimited(tv,
						tn,
						iDataTable,
						iColumnName1,
						iColumnName2,
						iColumnName3,
						rows[iColumnName2].ToString());
				}
			}
		}

		/// <summary>
		/// 添加ComBox中的选择项目
		/// </summary>
		/// <param name="cbo">输入：ComBox</param>
		protected virtual void AddComboBoxItems(ComboBox cbo)
		{
			// Appends "001" through "999" (999 items) without clearing, so a second call
			// duplicates the list.
			for(int i = 1; i < 1000;i++)
			{
				cbo.Items.Add(i.ToString().PadLeft(3,'0'));
			}
		}

		/// <summary>
		/// Rule校验编号和名称的输入是否合法
		/// </summary>
		/// <param name="cbo">输入：ComBox</param>
		/// <param name="txt">输入：TextBox</param>
		protected virtual bool CheckNew(ComboBox cbo,TextBox txt)
		{
			// The combo box is checked before the text box, so only the first missing input is
			// reported.
			if(cbo.Text == "")
			{
				MessageBox.Show("请选择记录编号","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			else if(txt.Text == "")
			{
				MessageBox.Show("请输入记录名称","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}
		#endregion

		#region TabPage信息显示
		/// <summary>
		/// TabPage信息显示
		/// </summary>
		protected virtual void ShowInfo()
		{
		}
		#endregion

		#region 文件上传操作
		/// <summary>
		/// 从文件中得到字节流
		/// </summary>
		/// <param name="iFileName">输入：文件路径</param>
		/// <returns>字节流</returns>
		protected virtual byte[] GetBytesFromFile(string iFileName)
		{
			// Returns null when the file is missing (after a warning) or when reading fails; the
			// stream is closed in finally in every case.
			Stream stream = null;
			byte[] iBytes = null;
			try
			{
				if(System.IO.File.Exists(iFileName)) 
				{
					stream = new System.IO.FileStream(iFileName,FileMode.Open);
					// The buffer is sized from the stream length, so an empty file gives a
					// zero-length array rather than null.
					iBytes = new byte[stream.Length];
					stream.Position = 0;
					stream.Read(iBytes,0,Convert.ToInt32(stream.Length));
				}
				else
				{
					MessageBox.Show("文件不存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				iBytes = null;
			}
			finally
			{
				if(stream != null)
				{
					stream.Close();
				}
			}
			return iBytes;
		}

		/// <summary>
		/// 将流写入文件
		/// </summary>
		/// <param name="iFileName">输入：文件路径</param>
		/// <param name="iBytes">输入：字节流</param>
		protected virtual void WriteFile(string iFileName,byte[] iBytes)
		{
			// An existing file is replaced only after the user presses OK; Cancel leaves it
			// untouched and writes nothing.
			System.IO.FileStream fs = null;
			try
			{
				if(System.IO.File.Exists(iFileName)) 
				{
					if(MessageBox.Show("文件已存在，是否替换？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
					{
						// FileMode.Create truncates the existing file before the bytes are
						// written.
						fs = new System.IO.FileStream(iFileName, System.IO.FileMode.Create);
						fs.Write(iBytes, 0, iBytes.Length);
					}
				}
				else
				{
					fs = new System.IO.FileStream(iFileName, System.IO.FileMode.Create);
					fs.Write(iBytes, 0, iBytes.Length);
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				if(fs != null)
				{
					fs.Close();
				}
			}
		}
		#endregion

		#endregion
	}
}
