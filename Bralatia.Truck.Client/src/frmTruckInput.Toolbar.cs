/*
 * Handles every click on the form's toolbar. It maps the clicked button's position to one of
 * twelve actions: query, refresh, four record-navigation moves, add, delete, save, undo, print and
 * exit. Add, delete and print act on whichever of three views is active: the vehicle itself, its
 * check items or its insurance items. All actions share the `trucks` DataSet with its tables
 * Trucks, TruckCheckItems and TruckInsuranceItems. They also share the `isNew` and `isError` flags
 * and the two DataViews built by the query, which the other actions then use. Saving sends Trucks
 * changes through `truck.UpdateTrucks` first and the item tables only after that reply holds no
 * "失败".
 */
namespace Bralatia.Truck.Client
{
	public partial class frmTruckInput : frmSuperChild5Child1
	{
		#region "Object Method"
		/// <summary>
		/// Dispatches on the button's index in `tb.Buttons`, not on its text or tag, so reordering
		/// or inserting toolbar buttons changes which action each index runs. Every error path
		/// reports through a MessageBox and leaves the switch with break, so no exception leaves
		/// this handler from the guarded blocks.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Index 0 is query, 1 refresh, 2 to 5 first/previous/next/last, 6 add, 7 delete, 8
			// save, 9 undo, 10 print and 11 exit.
			switch (tb.Buttons.IndexOf(e.Button))
			{
						#region "查询"
				// Query: loads a fresh `trucks` DataSet from the filter text boxes and date range,
				// then rebuilds the bindings, the two item grids and the list view from it. On
				// every path, including both catch blocks and the null result, button 0 ends up
				// disabled, so only one query runs per form instance.
				case 0:
					try 
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						// The upper date bound is moved one day later before it is sent: an end
						// date on the 10th is passed as the 11th. `chkDateIgnore` is passed along
						// so GetTrucks can skip the date range; the last argument names the table
						// the vehicle rows arrive in.
						trucks = truck.GetTrucks(txtTruckId.Text,txtTruckTeamName.Text,txtTruckTypeName.Text,txtTruckMarkName.Text,txtTruckStatusName.Text,txtTruckMasterName.Text,dtpStartDate1.Value,dtpStartDate2.Value.AddDays(1),chkDateIgnore.Checked,assist.CompanyId,"Trucks");
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch(System.Exception exp) 
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						// A failed call marks the form as broken: `isError` makes the exit button
						// close without checking for unsaved changes, and `trucks` keeps whatever
						// it held before this query.
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
						break;
					}

					// A null DataSet without an exception is treated as a server-side database
					// error and handled the same way as the exception above.
					if (trucks == null) 
					{
						System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
						break;
					}

					// The button set switches to browsing mode, but the query button itself stays
					// disabled.
					EnableButtonSearch(tb);
					tb.Buttons[0].Enabled = false;

					// With rows, the navigator text comes from the binding position; with none, it
					// shows zero of zero and ZeroButton adjusts the toolbar for an empty result.
					if (trucks.Tables["Trucks"].Rows.Count != 0) 
						txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					else 
					{
						txtNavigation.Text = UpdateNavigator(0,0,"辆车辆");
						ZeroButton(tb);
					}

					try 
					{
						// Binding runs first so that ShowInfo and the grids below see the new
						// DataSet; any failure in this block is reported as a database error and
						// sets `isError`, just like a failed load.
						BindData();
						CreateStylesByTruckCheckItem(dgTruckCheckItem);						
						// The check-item grid shows a DataView over the whole table, not the table
						// itself, so it can be filtered to the current vehicle.
						dvTruckCheckItems = new System.Data.DataView(trucks.Tables["TruckCheckItems"]);
						// Single quotes in the vehicle id are doubled for the filter expression,
						// so O'B becomes 'O''B'. With an empty id no filter is set and every
						// loaded check item is shown.
						if (txtTruckId1.Text != "")
							dvTruckCheckItems.RowFilter="TruckId = '"+txtTruckId1.Text.Replace("'","''")+"'";
						// The grid cannot append rows on its own; new items come only from the add
						// button, which also fills in their keys.
						dvTruckCheckItems.AllowNew=false;					
						dgTruckCheckItem.DataSource = dvTruckCheckItems;

						// Same steps for insurance items: grid styles, an unfiltered or
						// id-filtered DataView, no grid-side new rows.
						CreateStylesByTruckInsuranceItem(dgTruckInsuranceItem);
						dvTruckInsuranceItems = new System.Data.DataView(trucks.Tables["TruckInsuranceItems"]);
						if (txtTruckId1.Text != "")
							dvTruckInsuranceItems.RowFilter="TruckId = '"+txtTruckId1.Text.Replace("'","''")+"'";
						dvTruckInsuranceItems.AllowNew=false;					
						dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;

						// ShowInfo fills the detail controls for the current vehicle, and
						// PaintListView redraws the list from the new data.
						ShowInfo();
						PaintListView(lv);
					}
					catch (System.Exception exp)
					{
						System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
						break;
					}
					break;
						#endregion

						#region "刷新"
				// Refresh reloads only when none of the three tables has pending changes;
				// otherwise it asks the user to save first and leaves everything unchanged.
				case 1:
					try 
					{
						// Any one of the three tables having changes is enough to block the
						// reload; short-circuiting means later tables are not checked once one
						// reports a change.
						if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems")) 
							System.Windows.Forms.MessageBox.Show("记录已修改, 请先保存！","提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						else 
						{
							RefreshForm();
							break;
						}
					}
					catch(System.Exception exp) 
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
						#endregion

						#region "首记录"
				// Navigation cases 2 to 5 move the CurrencyManager of the Trucks table, then
				// refresh the detail controls and navigator text from the new position.
				case 2:
					System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm.Position = 0;
				
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
						#endregion

						#region "前记录"
				// Moves one row back from the current position.
				case 3:
					System.Windows.Forms.CurrencyManager cm1 = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm1.Position = cm1.Position - 1;

					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
						#endregion

						#region "后记录"
				// Moves one row forward from the current position.
				case 4:
					System.Windows.Forms.CurrencyManager cm2 = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm2.Position = cm2.Position + 1;

					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
						#endregion

						#region "尾记录"
				// Jumps to Count - 1, the last row in the binding list.
				case 5:
					System.Windows.Forms.CurrencyManager cm3 = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm3.Position = cm3.Count-1;
					
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
						#endregion

						#region "新增"
				// Add behaves by active view, read from which tab button is drawn in blue: vehicle
				// (basic or other tab), check item (btnOther2), or else insurance item.
				case 6:
					// For a new vehicle, pending changes must first be saved, discarded or the add
					// cancelled through a Yes/No/Cancel prompt.
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue) 
					{
						// 检测是否有改动
						if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems")) 
						{
							// 更改数据库
							System.Windows.Forms.DialogResult dlg = System.Windows.Forms.MessageBox.Show("记录还未保存, 是否要保存?","提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
							// Yes runs the same save sequence as button 8, with one difference:
							// UpdateTrace also runs for a new vehicle here. A failed save breaks
							// out, so no blank row is added on top of unsaved data.
							if (    dlg == System.Windows.Forms.DialogResult.Yes) 
							{
								// For a new vehicle, the id typed in `txtTruckId1` must pass
								// CheckPrimaryKey against the loaded `trucks` and
								// CheckPrimaryKeyUnlimited against `trucksName`; the message shown
								// covers both an empty and an already used id.
								if (isNew && (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId1.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId1.Text))) 
								{
									System.Windows.Forms.MessageBox.Show("车牌号码不能为空或已存在！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
									txtTruckId1.Focus();
									break;
								}
								// UpdateTrace is given the operator's employee id for each of the
								// three tables before any of them is sent.
								UpdateTrace(trucks,"Trucks",assist.EmployeeId);
								UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
								UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);

								try 
								{
									this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
									// The vehicle table goes first. If its reply contains "失败",
									// nothing else is sent; a reply that also contains "冲突" is
									// shown as the vehicle being in use and not deletable instead
									// of the raw text.
									string strr = truck.UpdateTrucks(trucks.GetChanges());
									
									if (strr.IndexOf("失败")!=-1)
									{
										if (strr.IndexOf("冲突")==-1) 
											System.Windows.Forms.MessageBox.Show(strr,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										else 
											System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
										this.Cursor = System.Windows.Forms.Cursors.Default;
										break;
									}

									// Each call gets a fresh GetChanges of the whole dataset, so
									// it sees all pending tables. The vehicle rows are stored by
									// now and are accepted, so a retry does not send them again.
									strr += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
									strr += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
									trucks.Tables["Trucks"].AcceptChanges();
									this.Cursor = System.Windows.Forms.Cursors.Default;
									if (strr.IndexOf("失败") ==-1) 
									{
										// AcceptChanges runs only after all three replies are free
										// of "失败", so after a partial failure the items are
										// still marked as changed and the save can be retried.
										trucks.AcceptChanges();
										System.Windows.Forms.MessageBox.Show(strr,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
										PaintListView(lv);
										// Rows.Count also counts rows still marked Deleted, so it
										// reaches zero only when the table is really empty. In
										// that case the form is reset and no blank row is added.
										if (trucks.Tables["Trucks"].Rows.Count == 0) 
										{
											RefreshForm(); 
											break;
										}
									}
									else 
									{
										if (strr.IndexOf("冲突")==-1) 
											System.Windows.Forms.MessageBox.Show(strr,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										else 
											System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
										break;
									}
								}
								catch (System.Exception exp) 
								{
									this.Cursor = System.Windows.Forms.Cursors.Default;
									System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									break;
								}
							}
							// No with a successful reject falls through to adding the blank row;
							// if RejectDataSet returns false, the form is refreshed instead and
							// nothing is added.
							if ( dlg == System.Windows.Forms.DialogResult.No && !RejectDataSet(trucks,"Trucks")) 
							{
								RefreshForm(); 
								break;
							}
							// Cancel leaves the data and the current row as they were.
							if (    dlg == System.Windows.Forms.DialogResult.Cancel) 
							{
								break;
							}
						}
				
						try 
						{
							// 添加新的记录
							// 表Trucks
							System.Data.DataRow dRow = trucks.Tables["Trucks"].NewRow();
							// The new vehicle starts with an empty id that the user must fill in
							// before saving; the other fields get zero, the current time, the
							// company and the operator so the row has a value in each of these
							// columns.
							dRow["TruckId"] = "";
							dRow["CompanyId"] = assist.CompanyId;
							dRow["TruckBuyDate"] = System.DateTime.Now;
							dRow["TruckBuyPrice"] = 0;
							dRow["TruckInitialNumber"] = 0;
							dRow["TruckOilUse"] = 0;
							dRow["TruckWeight"] = 0;
							dRow["TruckGas"] = 0;
							dRow["TruckMasterBirthday"] = System.DateTime.Now;
							// Each image column gets a one-element byte array rather than being
							// left unset.
							dRow["TruckMasterImage"] = new byte[1];
							dRow["TruckImage1"] = new byte[1];
							dRow["TruckImage2"] = new byte[1];
							dRow["TruckImage3"] = new byte[1];
							dRow["TruckStatus"] = true;
							dRow["Operator"] = assist.EmployeeId;
							dRow["OperationTime"] = System.DateTime.Now;
							trucks.Tables["Trucks"].Rows.Add(dRow);

							System.Windows.Forms.CurrencyManager cm4 = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
							// The row was just appended, so the last binding position selects it
							// and ShowInfo shows it.
							cm4.Position = cm4.Count-1;

							ShowInfo();
							// The form enters edit mode: toolbar reduced, the id box made writable
							// and white, and `isNew` set. This flag is what makes save, delete and
							// exit take their new-vehicle branches.
							UnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							txtTruckId1.Focus();
							txtTruckId1.ReadOnly=false;
							txtTruckId1.BackColor=System.Drawing.Color.White;
							isNew = true;
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue) 
					{
						try 
						{
							// An item can only be added when a query has loaded at least one
							// vehicle; otherwise the click does nothing.
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0) 
							{
								try 
								{
									// 表TruckCheckItems
									System.Data.DataRow dRow = trucks.Tables["TruckCheckItems"].NewRow();
									// The item key is the company id followed by the value of
									// GetPrimaryKeyByDate, and the item is tied to the vehicle id
									// currently shown in `txtTruckId1`.
									dRow["TruckCheckItemId"] = assist.CompanyId+assist.GetPrimaryKeyByDate();
									dRow["CompanyId"] = assist.CompanyId;
									dRow["TruckId"] = txtTruckId1.Text;
									dRow["TruckCheckItemDate"] = System.DateTime.Now;
									dRow["TruckCheckItemDateNext"] = System.DateTime.Now;
									dRow["Remark"]="";
									dRow["Operator"] = assist.EmployeeId;
									dRow["OperationTime"] = System.DateTime.Now;
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgTruckCheckItem.DataSource = null;
									trucks.Tables["TruckCheckItems"].Rows.Add(dRow);
									dgTruckCheckItem.DataSource = dvTruckCheckItems;

									// The detail dialog gets the shared DataSet and the new row's
									// key, so whatever it edits lands directly in `trucks` and is
									// sent only by a later save.
									frmTruckInputCheckItemDetail frm = new frmTruckInputCheckItemDetail(trucks,dRow["TruckCheckItemId"].ToString(),txtTruckId1.Text.ToString(),assist);
									frm.ShowDialog();
									dgTruckCheckItem.Refresh(); // 保证导航条同步刷新
									// The navigator text is built from the 1-based current row and
									// the count of undeleted items for this vehicle: with the
									// cursor on grid row 2 and five live items, the values passed
									// are 3 and 5.
									txtNavigationTruckCheckItem.Text = UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId1.Text),"个年检记录");
								}
								catch(System.Exception exp) 
								{
									System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								}
							}
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					else 
					{
						#region "添加车辆保险"
						try 
						{
							// Insurance add mirrors the check-item add, using the insurance table,
							// grid, detail form and navigator.
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0) 
							{
								try 
								{
									// 表TruckInsuranceItems
									System.Data.DataRow dRow = trucks.Tables["TruckInsuranceItems"].NewRow();
									dRow["TruckInsuranceItemId"] = assist.CompanyId+assist.GetPrimaryKeyByDate();
									dRow["CompanyId"] = assist.CompanyId;
									dRow["TruckId"] = txtTruckId1.Text;
									dRow["TruckInsuranceItemDate"] = System.DateTime.Now;
									dRow["TruckInsuranceItemDateNext"] = System.DateTime.Now;
									dRow["Remark"]="";
									dRow["Operator"] = assist.EmployeeId;
									dRow["OperationTime"] = System.DateTime.Now;
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgTruckInsuranceItem.DataSource = null;
									trucks.Tables["TruckInsuranceItems"].Rows.Add(dRow);
									dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;

									frmTruckInputInsuranceItemDetail frm = new frmTruckInputInsuranceItemDetail(trucks,dRow["TruckInsuranceItemId"].ToString(),txtTruckId1.Text.ToString(),assist);
									frm.ShowDialog();
									dgTruckInsuranceItem.Refresh(); // 保证导航条同步刷新
									txtNavigationTruckInsuranceItem.Text = UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId1.Text),"个保险记录");
								}
								catch(System.Exception exp) 
								{
									System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								}
							}
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						#endregion
					}
					break;
						#endregion

						#region "删除"
				// Delete only marks rows in `trucks`; nothing reaches the server until save, and
				// undo can still restore them.
				case 7:
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue) 
					{
						try 
						{
							// The results of these three checks are not used here.
							CheckChanged(this.BindingContext,trucks,"Trucks");
							CheckChanged(this.BindingContext,trucks,"TruckCheckItems");
							CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems");

							// Items belonging to the vehicle are deleted first, matched by the id
							// in `txtTruckId1`.
							if (isNew) 
							{
								// The loop runs from the last index down. Deleting a row that was
								// added since the last AcceptChanges removes it from the
								// collection, and walking backwards keeps the indexes still to
								// visit valid.
								for (int i=trucks.Tables["TruckCheckItems"].Rows.Count-1;i>=0;i--)
								{
									System.Data.DataRow drow = trucks.Tables["TruckCheckItems"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckId"].ToString() == txtTruckId1.Text.ToString()) 
										drow.Delete();
								}

								for (int i=trucks.Tables["TruckInsuranceItems"].Rows.Count-1;i>=0;i--)
								{
									System.Data.DataRow drow = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckId"].ToString() == txtTruckId1.Text.ToString()) 
										drow.Delete();
								}

								// For a new vehicle, the row to delete is taken at the binding
								// position, read as an index into the table's Rows.
								System.Windows.Forms.CurrencyManager dg = (System.Windows.Forms.CurrencyManager)this.BindingContext[trucks,"Trucks"];
								int j = dg.Position;
								trucks.Tables["Trucks"].Rows[j].Delete();

								isNew = false;
							}
							else 
							{
								// For a vehicle already saved, the items are removed the same way
								// and the vehicle row is then found by id instead of by position.
								for (int i=trucks.Tables["TruckCheckItems"].Rows.Count-1;i>=0;i--)
								{
									System.Data.DataRow drow = trucks.Tables["TruckCheckItems"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckId"].ToString() == txtTruckId1.Text.ToString()) 
										drow.Delete();
								}

								for (int i=trucks.Tables["TruckInsuranceItems"].Rows.Count-1;i>=0;i--)
								{
									System.Data.DataRow drow = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckId"].ToString() == txtTruckId1.Text.ToString()) 
										drow.Delete();
								}

								// A forward scan is enough here because it stops at the first live
								// match, so no index shifts are met after a delete.
								for (int i=0;i<trucks.Tables["Trucks"].Rows.Count;i++)
								{
									System.Data.DataRow drow = trucks.Tables["Trucks"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckId"].ToString() == txtTruckId1.Text.ToString()) 
									{
										drow.Delete();
										break;
									}
								}
							}

							// After any delete the form goes back to browsing mode, with the id
							// box read-only and tinted again.
							ShowInfo();
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							txtTruckId1.ReadOnly=true;
							txtTruckId1.BackColor=System.Drawing.Color.FromArgb(225,243,255);
							
							// As in the add case, this fires only if the table is physically
							// empty, for example after deleting a single unsaved new vehicle.
							// Deleting a saved row leaves it in Rows as Deleted.
							if (trucks.Tables["Trucks"].Rows.Count == 0) 
							{
								RefreshForm(); 
								break;
							}
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue) 
					{
						try 
						{
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0) 
							{
								// MoveCurrencyCell is called before the current grid row is read.
								MoveCurrencyCell(this.BindingContext,dgTruckCheckItem,trucks,"TruckCheckItems");

								for (int i=0;i<trucks.Tables["TruckCheckItems"].Rows.Count;i++)
								{
									System.Data.DataRow drow = trucks.Tables["TruckCheckItems"].Rows[i];
									// The item to delete is found by comparing its key with the
									// value in column 0 of the grid's current row; the first live
									// row that matches is deleted and the navigator is refreshed.
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckCheckItemId"].ToString() == dgTruckCheckItem[dgTruckCheckItem.CurrentCell.RowNumber, 0].ToString()) 
									{
										drow.Delete();
										txtNavigationTruckCheckItem.Text = UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId1.Text),"个年检记录");
										break;
									}
								}
							}
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					else 
					{
						try 
						{
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0) 
							{
								// Insurance delete mirrors the check-item delete against the
								// insurance table and grid.
								MoveCurrencyCell(this.BindingContext,dgTruckInsuranceItem,trucks,"TruckInsuranceItems");

								for (int i=0;i<trucks.Tables["TruckInsuranceItems"].Rows.Count;i++)
								{
									System.Data.DataRow drow = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drow.RowState != System.Data.DataRowState.Deleted && drow["TruckInsuranceItemId"].ToString() == dgTruckInsuranceItem[dgTruckInsuranceItem.CurrentCell.RowNumber, 0].ToString()) 
									{
										drow.Delete();
										txtNavigationTruckInsuranceItem.Text = UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId1.Text),"个保险记录");
										break;
									}
								}
							}
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					break;
						#endregion

						#region "保存"
				// Save runs only when at least one of the three tables has changes; otherwise the
				// click does nothing.
				case 8:
					// 检测是否有改动
					if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems")) 
					{
						// A new vehicle must first pass the id checks. UpdateTrace is not called
						// in this branch, only in the branch for an existing vehicle.
						if (isNew) // it's new
						{  
							//检核Trucks
							if (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId1.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId1.Text)) 
							{
								System.Windows.Forms.MessageBox.Show("车牌号码不能为空或已存在！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								txtTruckId1.Focus();
								break;
							}

							try 
							{
								this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
								// The vehicle table is sent before its items, and a "失败" reply
								// stops here with the cursor reset, before any item change is
								// sent.
								string str =  truck.UpdateTrucks(trucks.GetChanges());

								if (str.IndexOf("失败")!=-1)
								{
									if (str.IndexOf("冲突")==-1) 
										System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									else 
										System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
									this.Cursor = System.Windows.Forms.Cursors.Default;
									break;
								}
								
								str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
								str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
								// The Trucks table is accepted as soon as the item calls return,
								// even if one of them failed, so a retry sends only the item
								// changes.
								trucks.Tables["Trucks"].AcceptChanges();
								this.Cursor = System.Windows.Forms.Cursors.Default;
								// Only a reply with no "失败" anywhere in the combined text ends
								// edit mode, accepts every table and repaints the list.
								if (str.IndexOf("失败") ==-1) 
								{
									isNew = false;
									trucks.AcceptChanges();
									System.Windows.Forms.MessageBox.Show(str,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);			
									PaintListView(lv);
								}
								else 
								{
									if (str.IndexOf("冲突")==-1) 
										System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									else 
										System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
									break;
								}
							}
							catch (System.Exception exp) 
							{
								this.Cursor = System.Windows.Forms.Cursors.Default;
								System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								break;
							}
						}
						else // old
						{ 
							// For an existing vehicle, trace data is stamped on all three tables
							// before sending.
							UpdateTrace(trucks,"Trucks",assist.EmployeeId);
							UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
							UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);

							try 
							{
								this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
								string str =  truck.UpdateTrucks(trucks.GetChanges());

								if (str.IndexOf("失败")!=-1)
								{
									if (str.IndexOf("冲突")==-1) 
										System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									else 
										System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
									this.Cursor = System.Windows.Forms.Cursors.Default;
									break;
								}
								
								// Unlike the new-vehicle branch, the Trucks table is not accepted
								// on its own here. If an item call fails, the vehicle changes stay
								// pending and are sent again on the next save.
								str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
								str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
								this.Cursor = System.Windows.Forms.Cursors.Default;
								if (str.IndexOf("失败") ==-1) 
								{
									trucks.AcceptChanges();
									System.Windows.Forms.MessageBox.Show(str,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);			
									PaintListView(lv);
								}
								else 
								{
									if (str.IndexOf("冲突")==-1) 
										System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									else 
										System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
									break;
								}
							}
							catch (System.Exception exp) 
							{
								this.Cursor = System.Windows.Forms.Cursors.Default;
								System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								break;
							}
						}
					
						// Every failure above leaves with break, so this reset runs only after a
						// fully successful save.
						if (trucks.Tables["Trucks"].Rows.Count == 0) 
						{
							RefreshForm(); 
							break;
						}

						// The form returns to browsing mode: full toolbar, navigator updated, id
						// box read-only and tinted.
						ShowInfo();
						EnableButton(tb);
						txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
						txtTruckId1.ReadOnly=true;
						txtTruckId1.BackColor=System.Drawing.Color.FromArgb(225,243,255);
					}
					break;
						#endregion

						#region "撤消"	
				// Undo discards pending changes only when some table has them; otherwise the click
				// does nothing.
				case 9:
					// 检测是否有改动
					if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems")) 
					{
						try 
						{
							// If RejectDataSet returns false, the whole form is refreshed instead
							// of only being returned to browsing mode.
							if (!RejectDataSet(trucks,"Trucks"))  
							{
								RefreshForm(); 
								break;
							}
				
							// After a reject, no unsaved new vehicle is left being edited, so the
							// new-record flag is cleared along with the edit-mode UI.
							isNew = false;

							ShowInfo();
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							txtTruckId1.ReadOnly=true;
							txtTruckId1.BackColor=System.Drawing.Color.FromArgb(225,243,255);
						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					break;
						#endregion

						#region "打印"
				// Print chooses the report by active view and opens it over the shared DataSet,
				// filtered by the vehicle id currently shown.
				case 10: 
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue) 
					{
						// The working directory is read before the try, and the finally block puts
						// it back whichever way the block is left, including the breaks for a
						// missing report file or no data.
						string s = System.IO.Directory.GetCurrentDirectory();
						try 
						{
							CheckChanged(this.BindingContext,trucks,"Trucks");

							string s1 = "";
							// The report file is looked for relative to the working directory:
							// first in CrystalReport, then in CrystalReport two levels up. If
							// neither exists, printing stops with a message.
							if (System.IO.File.Exists("CrystalReport\\crtTruckInput.rpt"))
								s1 = "CrystalReport\\crtTruckInput.rpt";
							else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckInput.rpt")) 
								s1 = "..\\..\\CrystalReport\\crtTruckInput.rpt";
							else
							{
								s1 = "";
								System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}

							// Without a query there is no DataSet to print from, so the user is
							// asked to query first.
							if (trucks == null) 
							{
								System.Windows.Forms.MessageBox.Show("请先查询数据！","提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}
							else 
							{
								// The report title is the company's report header followed by a
								// fixed suffix for the chosen view, and the current vehicle id is
								// handed to the report form.
								frmCrystalReport cp = new frmCrystalReport(trucks, s1, assist.CompanyReportHeader+"车辆详细资料",txtTruckId1.Text);
								cp.ShowDialog();
							}

						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						finally
						{
							System.IO.Directory.SetCurrentDirectory(s);
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue) 
					{
						string s = System.IO.Directory.GetCurrentDirectory();
						try 
						{
							// For item reports, MoveCurrencyCell runs on the item grid before the
							// report file is located.
							MoveCurrencyCell(this.BindingContext,dgTruckCheckItem,trucks,"TruckCheckItems");

							// 然后进行 保存该记录的打印操作
							string s1 = "";
							if (System.IO.File.Exists("CrystalReport\\crtTruckInputCheckItemQuery.rpt"))
								s1 = "CrystalReport\\crtTruckInputCheckItemQuery.rpt";
							else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckInputCheckItemQuery.rpt")) 
								s1 = "..\\..\\CrystalReport\\crtTruckInputCheckItemQuery.rpt";
							else
							{
								s1 = "";
								System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}

							if (trucks == null) 
							{
								System.Windows.Forms.MessageBox.Show("请先查询数据！","提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}
							else 
							{
								frmCrystalReport cp = new frmCrystalReport(trucks, s1, assist.CompanyReportHeader+"车辆年检记录",txtTruckId1.Text);
								cp.ShowDialog();
							}

						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						finally
						{
							System.IO.Directory.SetCurrentDirectory(s);
						}
					}
					else 
					{
						string s = System.IO.Directory.GetCurrentDirectory();
						try 
						{
							MoveCurrencyCell(this.BindingContext,dgTruckInsuranceItem,trucks,"TruckInsuranceItems");

							// 然后进行 保存该记录的打印操作
							string s1 = "";
							if (System.IO.File.Exists("CrystalReport\\crtTruckInputInsuranceItemQuery.rpt"))
								s1 = "CrystalReport\\crtTruckInputInsuranceItemQuery.rpt";
							else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckInputInsuranceItemQuery.rpt")) 
								s1 = "..\\..\\CrystalReport\\crtTruckInputInsuranceItemQuery.rpt";
							else
							{
								s1 = "";
								System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}

							if (trucks == null) 
							{
								System.Windows.Forms.MessageBox.Show("请先查询数据！","提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
								break;
							}
							else 
							{
								frmCrystalReport cp = new frmCrystalReport(trucks, s1, assist.CompanyReportHeader+"车辆保险记录",txtTruckId1.Text);
								cp.ShowDialog();
							}

						}
						catch(System.Exception exp) 
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
						finally
						{
							System.IO.Directory.SetCurrentDirectory(s);
						}
					}
					break;
						#endregion

						#region "退出"
				// Exit closes the form and re-enables the parent's menus through
				// ClientAssist.EnableMenu, which is called before Close on every path that closes.
				case 11:
					// After a failed query, or before any query, nothing is checked for unsaved
					// changes and the form closes at once.
					if (!isError && trucks != null) 
					{
						if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems")) 
						{
							// 更改数据库
							System.Windows.Forms.DialogResult dlg = System.Windows.Forms.MessageBox.Show("记录还未保存, 是否要保存","提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
							// Yes runs the same save steps as button 8 and closes only if the
							// combined reply has no "失败". A failed check or save breaks out and
							// leaves the form open.
							if (    dlg == System.Windows.Forms.DialogResult.Yes ) 
							{
								if (isNew) // it's new
								{  
									//检核Trucks
									if (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId1.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId1.Text)) 
									{
										System.Windows.Forms.MessageBox.Show("车牌号码不能为空或已存在！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
										txtTruckId1.Focus();
										break;
									}

									try 
									{
										this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
										string str =  truck.UpdateTrucks(trucks.GetChanges());

										if (str.IndexOf("失败")!=-1)
										{
											if (str.IndexOf("冲突")==-1) 
												System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
											else 
												System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
											this.Cursor = System.Windows.Forms.Cursors.Default;
											break;
										}

										str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
										str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
										// As in the save button, a new vehicle's row is accepted
										// before the item results are checked.
										trucks.Tables["Trucks"].AcceptChanges();
										this.Cursor = System.Windows.Forms.Cursors.Default;
										if (str.IndexOf("失败") ==-1) 
										{
											System.Windows.Forms.MessageBox.Show(str,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);			
											ClientAssist.EnableMenu(this.MdiParent,assist);
											this.Close();
										}
										else 
										{
											if (str.IndexOf("冲突")==-1) 
												System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
											else 
												System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
											break;
										}
									}
									catch (System.Exception exp) 
									{
										this.Cursor = System.Windows.Forms.Cursors.Default;
										System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										break;
									}
								}
								else // old
								{ 
									UpdateTrace(trucks,"Trucks",assist.EmployeeId);
									UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
									UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);

									try 
									{
										this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
										string str =  truck.UpdateTrucks(trucks.GetChanges());

										if (str.IndexOf("失败")!=-1)
										{
											if (str.IndexOf("冲突")==-1) 
												System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
											else 
												System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
											this.Cursor = System.Windows.Forms.Cursors.Default;
											break;
										}

										str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
										str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
										this.Cursor = System.Windows.Forms.Cursors.Default;
										if (str.IndexOf("失败") ==-1) 
										{
											System.Windows.Forms.MessageBox.Show(str,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);			
											ClientAssist.EnableMenu(this.MdiParent,assist);
											this.Close();
										}
										else 
										{
											if (str.IndexOf("冲突")==-1) 
												System.Windows.Forms.MessageBox.Show(str,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
											else 
												System.Windows.Forms.MessageBox.Show("本车辆正在使用，不得删除！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
											break;
										}
									}
									catch (System.Exception exp) 
									{
										this.Cursor = System.Windows.Forms.Cursors.Default;
										System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+exp.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										break;
									}
								}
							}

							// No closes without sending anything; pending changes in `trucks` are
							// simply dropped with the form.
							if (    dlg == System.Windows.Forms.DialogResult.No) 
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}

							// Cancel returns and keeps the form open.
							if (    dlg == System.Windows.Forms.DialogResult.Cancel) 
								return;
						}
						else
						{
							// With no pending changes, the form closes without a prompt.
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else 
					{	
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
						#endregion

			}

		}
		#endregion
	}
}
