/*
 * Runs the truck search when the hidden button is clicked, but only while toolbar button 0 is
 * enabled. It fetches a DataSet from truck.GetTrucks using the filter fields, then updates the
 * navigator, binds the truck data, and fills the check-item and insurance-item grids with views
 * filtered to the current truck. Every outcome, success or failure, ends with button 0 disabled.
 * Each failure path shows a message, calls UnableButtonSearch and sets isError.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckInput 的摘要说明。
	/// </summary>
	/// 
	
	// 车辆管理处理类
	public partial class frmTruckInput : frmSuperChild5Child1
	{
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Because button 0 is disabled after every attempt, a second click does nothing until
			// other code enables it again.
			if (tb.Buttons[0].Enabled == true)
			{			
				// 查询数据
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// The upper date bound is the day after dtpStartDate2; for example, a picked 1
					// March is passed as 2 March.
					trucks = truck.GetTrucks(txtTruckId.Text, txtTruckTeamName.Text, txtTruckTypeName.Text, txtTruckMarkName.Text, txtTruckStatusName.Text, txtTruckMasterName.Text, dtpStartDate1.Value, dtpStartDate2.Value.AddDays(1), chkDateIgnore.Checked, assist.CompanyId, "Trucks");
					this.Cursor = Cursors.Default;
				}
				catch(Exception err)
				{
					this.Cursor = Cursors.Default;

					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButtonSearch(tb);
					tb.Buttons[0].Enabled = false;
					isError = true;
					return;
				}
				// 处理错误事件
				{
					
					// A null result without an exception is treated as a data-layer error and
					// handled the same way as the catch above.
					if (trucks == null)
					{
						// 错误处理程序：由应用程序或组件的数据层返回错误时！
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;

						return;
					}
				}

				EnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;

				// 处理数据成功
				{
					// 记录导航：修改导航栏
					if(trucks.Tables["Trucks"].Rows.Count != 0)
						txtNavigation.Text = UpdateNavigator(this.BindingContext, trucks, "Trucks", "辆车辆");
					else
					{
						// With no truck rows the navigator shows zero of zero, and ZeroButton
						// adjusts the toolbar for an empty result.
						txtNavigation.Text = UpdateNavigator(0, 0, "辆车辆");
						ZeroButton(tb);
					}
				}

				try
				{
					// 绑定车辆数据
					BindData();

					// 装入年检记录
					CreateStylesByTruckCheckItem(dgTruckCheckItem);
					dvTruckCheckItems = new DataView(trucks.Tables["TruckCheckItems"]);
					// Single quotes are doubled so that an id containing ' still gives a valid
					// RowFilter expression; an empty txtTruckId1 leaves the view unfiltered.
					if (txtTruckId1.Text != "")
						dvTruckCheckItems.RowFilter = "TruckId = '" + txtTruckId1.Text.Replace("'", "''") + "'";
					dvTruckCheckItems.AllowNew = false;
					dgTruckCheckItem.DataSource = dvTruckCheckItems;

					// 保险记录
					CreateStylesByTruckInsuranceItem(dgTruckInsuranceItem);
					dvTruckInsuranceItems = new DataView(trucks.Tables["TruckInsuranceItems"]);
					if (txtTruckId1.Text != "")
						dvTruckInsuranceItems.RowFilter = "TruckId = '" + txtTruckId1.Text.Replace("'", "''") + "'";
					dvTruckInsuranceItems.AllowNew = false;
					dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;

					// 绑定详细信息
					ShowInfo();

					// 查询成功
					this.PaintListView(lv);
				}
				catch(Exception ee)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ee.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButtonSearch(tb);
					tb.Buttons[0].Enabled = false;
					isError = true;

					return;
				}
			}
			else
				return;
		}
	}
}
