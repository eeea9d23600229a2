/*
 * Loads lookup lists for the truck search criteria and binds the detail text boxes and two history
 * grids to the loaded truck data. ShowInfo refreshes what binding cannot show: the photos and the
 * check and insurance records of the current truck. Choosers hand their pick back through static
 * Assist fields, which each handler copies into a text box and then resets to empty. Search
 * choosers use the lookup DataSets fetched on load, while detail choosers use the lookup tables
 * inside the trucks DataSet and so only work once trucks has rows. Typing in txtQuery moves the
 * shared Trucks position and calls ShowInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	// 车辆资料录入：加载、绑定、显示与选择处理（同 frmTruckNew）
	public partial class frmTruckInput : frmSuperChild5Child1
	{
		#region "加载窗体"
		/// <summary>
		/// The five Get calls run in turn under the wait cursor; an exception in any of them leaves
		/// the later fetches undone and puts the form in its error state.
		/// </summary>
		private void frmTruckInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				Cursor = Cursors.WaitCursor;
				truckTeams = truckTeam.GetShortTruckTeams(assist.CompanyId);
				truckTypes = truckType.GetShortTruckTypes(assist.CompanyId);
				truckMarks = truckMark.GetShortTruckMarks(assist.CompanyId);
				truckStatuses = truckStatus.GetShortTruckStatuses(assist.CompanyId);
				trucksName = truck.GetShortTrucks(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (Exception e1)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure button 0 is disabled as well, unlike the successful path, and isError
				// is set.
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}
			// A single null result is treated as a database error, even if the other lists loaded.
			if (truckTeams == null || truckTypes == null || truckMarks == null || truckStatuses == null || trucksName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}
			// 查询之前只能查询和退出
			UnableButtonSearch(tb);
			// No truck is loaded yet, so the navigator reads 0 of 0.
			txtNavigation.Text = UpdateNavigator(0,0,"辆车辆");
		}
		#endregion

		#region "数据与控件的绑定"
		/// <summary>
		/// Every binding uses the Trucks member of the trucks DataSet, so all these controls share
		/// one currency manager and move together. Date pickers bind Value and the rest bind Text.
		/// This must run only once per control set, because adding a second binding to an already
		/// bound property throws.
		/// </summary>
		private void BindData()
		{
			txtTruckId1.DataBindings.Add("Text",trucks,"Trucks.TruckId");
			txtTruckTeamName1.DataBindings.Add("Text",trucks,"Trucks.TruckTeamName");
			txtTruckTypeName1.DataBindings.Add("Text",trucks,"Trucks.TruckTypeName");
			txtTruckMarkName1.DataBindings.Add("Text",trucks,"Trucks.TruckMarkName");
			txtTruckStatusName1.DataBindings.Add("Text",trucks,"Trucks.TruckStatusName");
			dtpTruckBuyDate.DataBindings.Add("Value",trucks,"Trucks.TruckBuyDate");
			txtTruckBuyCompany.DataBindings.Add("Text",trucks,"Trucks.TruckBuyCompany");
			txtTruckBuyPrice.DataBindings.Add("Text",trucks,"Trucks.TruckBuyPrice");
			txtTruckInitialNumber.DataBindings.Add("Text",trucks,"Trucks.TruckInitialNumber");
			txtTruckOilUse.DataBindings.Add("Text",trucks,"Trucks.TruckOilUse");
			txtTruckEnginName.DataBindings.Add("Text",trucks,"Trucks.TruckEnginName");
			txtTruckFrameName.DataBindings.Add("Text",trucks,"Trucks.TruckFrameName");
			txtTruckWeight.DataBindings.Add("Text",trucks,"Trucks.TruckWeight");
			txtColorName.DataBindings.Add("Text",trucks,"Trucks.ColorName");
			txtTruckGas.DataBindings.Add("Text",trucks,"Trucks.TruckGas");
			txtTruckSeatNumber.DataBindings.Add("Text",trucks,"Trucks.TruckSeatNumber");
			txtTruckMasterName1.DataBindings.Add("Text",trucks,"Trucks.TruckMasterName");
			txtTruckMasterPhone.DataBindings.Add("Text",trucks,"Trucks.TruckMasterPhone");
			txtTruckMasterHandset.DataBindings.Add("Text",trucks,"Trucks.TruckMasterHandset");
			txtTruckMasterIdentity.DataBindings.Add("Text",trucks,"Trucks.TruckMasterIdentity");
			txtTruckMasterAddress.DataBindings.Add("Text",trucks,"Trucks.TruckMasterAddress");
			txtTruckMasterZipCode.DataBindings.Add("Text",trucks,"Trucks.TruckMasterZipCode");
			txtTruckMasterEmail.DataBindings.Add("Text",trucks,"Trucks.TruckMasterEmail");
			dtpTruckMasterBirthday.DataBindings.Add("Value",trucks,"Trucks.TruckMasterBirthday");
			txtRemark.DataBindings.Add("Text",trucks,"Trucks.Remark");
		}

		/// <summary>
		/// The style applies only to a list named TruckCheckItems; every column is read-only, so
		/// this grid only displays records.
		/// </summary>
		private void CreateStylesByTruckCheckItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			tab.MappingName = "TruckCheckItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "年检记录编号";
			dgTextCol1.MappingName = "TruckCheckItemId";
			dgTextCol1.Width = 130;
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "年检日期";
			dgTextCol2.MappingName = "TruckCheckItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "年检项目名称";
			dgTextCol3.MappingName = "TruckCheckTypeName";
			dgTextCol3.Width = 120;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "下次年检日期";
			dgTextCol4.MappingName = "TruckCheckItemDateNext";
			dgTextCol4.Width = 80;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Center;
			dgTextCol4.Format = "yyyy-MM-dd";
			dgTextCol4.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol5 = new DataGridTextBoxColumn();
			dgTextCol5.HeaderText = "年检情况";
			dgTextCol5.MappingName = "TruckCheckItemCase";
			dgTextCol5.Width = 220;
			dgTextCol5.NullText = "";
			dgTextCol5.Alignment = HorizontalAlignment.Left;
			dgTextCol5.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol6 = new DataGridTextBoxColumn();
			dgTextCol6.HeaderText = "备注信息";
			dgTextCol6.MappingName = "Remark";
			dgTextCol6.Width = 90;
			dgTextCol6.NullText = "";
			dgTextCol6.Alignment = HorizontalAlignment.Left;
			dgTextCol6.ReadOnly = true;

			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4,dgTextCol5,dgTextCol6});

			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// Same pattern for TruckInsuranceItems, with seven read-only columns, including the
		/// insurance company and insurance names.
		/// </summary>
		private void CreateStylesByTruckInsuranceItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			tab.MappingName = "TruckInsuranceItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "保险记录编号";
			dgTextCol1.MappingName = "TruckInsuranceItemId";
			dgTextCol1.Width = 130;
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "入保日期";
			dgTextCol2.MappingName = "TruckInsuranceItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "保险公司名称";
			dgTextCol3.MappingName = "InsuranceCompanyName";
			dgTextCol3.Width = 100;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "保险险种名称";
			dgTextCol4.MappingName = "InsuranceName";
			dgTextCol4.Width = 80;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Left;
			dgTextCol4.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol5 = new DataGridTextBoxColumn();
			dgTextCol5.HeaderText = "出保日期";
			dgTextCol5.MappingName = "TruckInsuranceItemDateNext";
			dgTextCol5.Width = 80;
			dgTextCol5.NullText = "";
			dgTextCol5.Alignment = HorizontalAlignment.Center;
			dgTextCol5.Format = "yyyy-MM-dd";
			dgTextCol5.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol6 = new DataGridTextBoxColumn();
			dgTextCol6.HeaderText = "保险情况";
			dgTextCol6.MappingName = "TruckInsuranceItemCase";
			dgTextCol6.Width = 150;
			dgTextCol6.NullText = "";
			dgTextCol6.Alignment = HorizontalAlignment.Left;
			dgTextCol6.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol7 = new DataGridTextBoxColumn();
			dgTextCol7.HeaderText = "备注信息";
			dgTextCol7.MappingName = "Remark";
			dgTextCol7.Width = 60;
			dgTextCol7.NullText = "";
			dgTextCol7.Alignment = HorizontalAlignment.Left;
			dgTextCol7.ReadOnly = true;

			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4,dgTextCol5,dgTextCol6,dgTextCol7});

			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// The row is found by the truck id in the bound text box, so the photos follow the bound
		/// position; when no row matches, the photo boxes keep their previous images.
		/// </summary>
		protected override void ShowInfo()
		{
			// Any exception, for example a picture column not holding a byte array, ends the
			// method without a message, leaving the filters and txtTruckIdShow as they were.
			try
			{
				int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId1.Text);
				if (row != -1)
				{
					DataRow dr = trucks.Tables["Trucks"].Rows[row];
					// 长度为1的字节数组表示没有图片
					if (((byte[])dr["TruckMasterImage"]).Length != 1)
						pbTruckMasterImage.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckMasterImage"]));
					else
						pbTruckMasterImage.Image = null;
					if (((byte[])dr["TruckImage1"]).Length != 1)
						pbTruckImage1.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage1"]));
					else
						pbTruckImage1.Image = null;
					if (((byte[])dr["TruckImage2"]).Length != 1)
						pbTruckImage2.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage2"]));
					else
						pbTruckImage2.Image = null;
					if (((byte[])dr["TruckImage3"]).Length != 1)
						pbTruckImage3.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage3"]));
					else
						pbTruckImage3.Image = null;
				}
				// With an empty id the check and insurance filters are left as they were.
				if (txtTruckId1.Text != "")
				{
					// Single quotes are doubled for the filter literal, so an id O'A becomes
					// TruckId = 'O''A'.
					this.dvTruckCheckItems.RowFilter = "TruckId = '" + txtTruckId1.Text.Replace("'","''") + "'";
					this.dvTruckInsuranceItems.RowFilter = "TruckId = '" + txtTruckId1.Text.Replace("'","''") + "'";
					// Mono 的表格在过滤后的视图由空变为有行时不显示这些行，过滤后重新绑定
					dgTruckCheckItem.DataSource = null;
					dgTruckCheckItem.DataSource = dvTruckCheckItems;
					dgTruckInsuranceItem.DataSource = null;
					dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;
				}
				txtTruckIdShow.Text = txtTruckId1.Text;
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "其它公共函数..."
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Ignored while a new truck is being entered or before a query has loaded trucks.
				if (!isNew && trucks != null)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					// Moves only on an exact TruckId match; partial input leaves the position
					// unchanged.
					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtQuery.Text);
					if (row != -1)
					{
						// This is the manager behind every Trucks binding set up in BindData, so
						// setting Position moves all detail boxes to the matched truck; ShowInfo
						// then updates the photos and record grids.
						CurrencyManager cm = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
						cm.Position = row;
						this.ShowInfo();
						txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					}
				}
			}
			catch (Exception)
			{
			}
		}

		// 列表框列出查到的车牌号码，单击即定位（lv_Click → txtQuery）
		private void PaintListView(ListView lv)
		{
			lv.Items.Clear();
			// The column is added only on the first call and later calls just refill the items;
			// deleted rows are skipped because their TruckId can no longer be read.
			if (lv.Columns.Count == 0)
				lv.Columns.Add("车牌号码",lv.Width - 4,HorizontalAlignment.Left);
			foreach (DataRow drTemp in trucks.Tables["Trucks"].Rows)
				if (drTemp.RowState != DataRowState.Deleted)
					lv.Items.Add(drTemp["TruckId"].ToString());
		}
		#endregion

		#region "刷新窗体 RefreshForm"
		/// <summary>
		/// Reloads by opening a fresh instance under the same MDI parent and then closing this one;
		/// the new form runs its own load.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmTruckInput truckInput = new frmTruckInput(((frmMain)this.MdiParent),assist);
				truckInput.Show();
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "查询条件的选择"
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucksName != null && trucksName.Tables["Trucks"].Rows.Count != 0)
				{
					// The chooser gets only the lookup table and reports the pick through
					// Assist.TruckId; an empty value means nothing was chosen.
					frmTruckChoose truckChoose = new frmTruckChoose(trucksName.Tables["Trucks"]);
					truckChoose.ShowDialog();
					if (Assist.TruckId != "")
					{
						txtTruckId.Text = Assist.TruckId;
						// Reset so a later chooser, on this form or another, does not see a stale
						// pick.
						Assist.TruckId = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckTeamSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern with the team list fetched on load; the type, mark and status
				// buttons below repeat it with their own lists.
				if (truckTeams != null && truckTeams.Tables["TruckTeams"].Rows.Count != 0)
				{
					frmTruckTeamChoose truckTeamChoose = new frmTruckTeamChoose(truckTeams.Tables["TruckTeams"]);
					truckTeamChoose.ShowDialog();
					if (Assist.TruckTeamName != "")
					{
						txtTruckTeamName.Text = Assist.TruckTeamName;
						Assist.TruckTeamName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (truckTypes != null && truckTypes.Tables["TruckTypes"].Rows.Count != 0)
				{
					frmTruckTypeChoose truckTypeChoose = new frmTruckTypeChoose(truckTypes.Tables["TruckTypes"]);
					truckTypeChoose.ShowDialog();
					if (Assist.TruckTypeName != "")
					{
						txtTruckTypeName.Text = Assist.TruckTypeName;
						Assist.TruckTypeName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckMarkSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (truckMarks != null && truckMarks.Tables["TruckMarks"].Rows.Count != 0)
				{
					frmTruckMarkChoose truckMarkChoose = new frmTruckMarkChoose(truckMarks.Tables["TruckMarks"]);
					truckMarkChoose.ShowDialog();
					if (Assist.TruckMarkName != "")
					{
						txtTruckMarkName.Text = Assist.TruckMarkName;
						Assist.TruckMarkName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckStatusSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (truckStatuses != null && truckStatuses.Tables["TruckStatuses"].Rows.Count != 0)
				{
					frmTruckStatusChoose truckStatusChoose = new frmTruckStatusChoose(truckStatuses.Tables["TruckStatuses"]);
					truckStatusChoose.ShowDialog();
					if (Assist.TruckStatusName != "")
					{
						txtTruckStatusName.Text = Assist.TruckStatusName;
						Assist.TruckStatusName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "车辆资料的选择"
		private void btnTruckTeamSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Detail choosers need loaded trucks because their lookup tables come from the
				// trucks DataSet, and the target text box is bound to the current truck's column.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckTeamChoose truckTeamChoose = new frmTruckTeamChoose(trucks.Tables["TruckTeams"]);
					truckTeamChoose.ShowDialog();
					if (Assist.TruckTeamName != "")
					{
						this.txtTruckTeamName1.Text = Assist.TruckTeamName;
						Assist.TruckTeamName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckTypeSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckTypeChoose truckTypeChoose = new frmTruckTypeChoose(trucks.Tables["TruckTypes"]);
					truckTypeChoose.ShowDialog();
					if (Assist.TruckTypeName != "")
					{
						this.txtTruckTypeName1.Text = Assist.TruckTypeName;
						Assist.TruckTypeName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckMarkSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckMarkChoose truckMarkChoose = new frmTruckMarkChoose(trucks.Tables["TruckMarks"]);
					truckMarkChoose.ShowDialog();
					if (Assist.TruckMarkName != "")
					{
						this.txtTruckMarkName1.Text = Assist.TruckMarkName;
						Assist.TruckMarkName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnTruckStatusSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckStatusChoose truckStatusChoose = new frmTruckStatusChoose(trucks.Tables["TruckStatuses"]);
					truckStatusChoose.ShowDialog();
					if (Assist.TruckStatusName != "")
					{
						this.txtTruckStatusName1.Text = Assist.TruckStatusName;
						Assist.TruckStatusName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					// A pick is detected through AreaId, but only AreaName is copied, into the
					// owner's address box; both fields are then reset.
					frmAreaChoose areaChoose = new frmAreaChoose(trucks.Tables["Areas"]);
					areaChoose.ShowDialog();
					if (Assist.AreaId != "")
					{
						this.txtTruckMasterAddress.Text = Assist.AreaName;
						Assist.AreaId = "";
						Assist.AreaName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnColorSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmColorChoose colorChoose = new frmColorChoose(trucks.Tables["Colors"]);
					colorChoose.ShowDialog();
					if (Assist.ColorName != "")
					{
						this.txtColorName.Text = Assist.ColorName;
						Assist.ColorName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "限制输入类型事件..."
		/// <summary>
		/// 48 to 57 are the digit characters, 8 is Backspace and 46 is the period, so only digits,
		/// Backspace and a decimal point get through; any other key is marked handled and dropped.
		/// </summary>
		private void txtTruckBuyPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		private void txtTruckInitialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		/// <summary>
		/// Seat numbers take whole numbers only, so the period is not let through here.
		/// </summary>
		private void txtTruckSeatNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		private void txtTruckWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}
		#endregion
	}
}
