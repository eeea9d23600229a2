/*
 * Event handlers for a truck entry form whose data sits in the shared `trucks` DataSet, with the
 * current truck picked out by the text of `txtTruckId1`. Key filters keep several text boxes to
 * digits. The image buttons load a picked file's bytes into, or clear, one image column of the
 * current "Trucks" row and its picture box. Double-clicking the check-item or insurance grids
 * opens a modal detail form, and the page buttons switch which navigation text box is shown and
 * fill in its position and count text.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.IO;

	public partial class frmTruckInput : frmSuperChild5Child1
	{
		/// <summary>
		/// Rejects every key except '0'–'9' (codes 48–57), backspace (8) and '.' (46), so the box
		/// can hold decimal numbers. Setting Handled drops the character before it reaches the box.
		/// Pasted text does not go through this check.
		/// </summary>
		private void txtTruckOilUse_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < (char)48 || e.KeyChar > (char)57) && e.KeyChar != (char)8 && e.KeyChar != (char)46)
				e.Handled = true;
		}

		/// <summary>
		/// Same decimal filter as the oil-use box: digits, backspace and '.' get through, and every
		/// other key is dropped.
		/// </summary>
		private void txtTruckGas_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < (char)48 || e.KeyChar > (char)57) && e.KeyChar != (char)8 && e.KeyChar != (char)46)
				e.Handled = true;
		}	

		/// <summary>
		/// Integer-only filter: like the decimal filters but without code 46, so only digits and
		/// backspace get through.
		/// </summary>
		private void txtTruckMasterIdentity_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < (char)48 || e.KeyChar > (char)57) && e.KeyChar != (char)8)
				e.Handled = true;
		}

		/// <summary>
		/// Integer-only filter: only digits and backspace reach the box.
		/// </summary>
		private void txtTruckMasterZipCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < (char)48 || e.KeyChar > (char)57) && e.KeyChar != (char)8)
				e.Handled = true;
		}
	
		/// <summary>
		/// Loads a picked image file into the current truck's TruckMasterImage column and shows it
		/// in the picture box. It does nothing beyond a warning when no trucks have been loaded
		/// yet. The three TruckImage handlers below follow the same steps, each with its own column
		/// and picture box.
		/// </summary>
		private void btnTruckMasterImage_Click(object sender, System.EventArgs e)
		{
			// The file dialog can change the process working directory, so it is saved here and
			// put back in the finally block on every path, including errors and cancel.
			string strCurrentDirectory = Directory.GetCurrentDirectory();

			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					// Runs before the dialog opens and before the row is looked up, on every path
					// where the Trucks table has rows.
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						// Finds the row whose TruckId equals the id in `txtTruckId1`. A result of
						// -1 means no row matched, and then neither the row nor the picture box is
						// changed.
						int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
						if (rowNumber != -1)
						{
							// A null buffer leaves both the row and the picture box as they were,
							// so the stored bytes and the shown image stay in step.
							byte[] buffer = this.GetBytesFromFile(this.dlgOpenFile.FileName);
							if (buffer != null)
							{
								// The raw file bytes go into the row's byte-array column. The
								// picture box below reads the file again instead of decoding these
								// bytes.
								trucks.Tables["Trucks"].Rows[rowNumber]["TruckMasterImage"] = buffer;
								this.pbTruckMasterImage.Image = Image.FromFile(this.dlgOpenFile.FileName);
							}
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Restores the directory saved at entry.
				Directory.SetCurrentDirectory(strCurrentDirectory);
			}
		}

		/// <summary>
		/// Clears the current truck's TruckMasterImage by storing a one-byte array, which these
		/// handlers treat as the empty image. The other Clear handlers repeat this for their own
		/// columns.
		/// </summary>
		private void btnClearTruckMasterImage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
					if (rowNumber != -1)
					{
						DataRow datarow1 = trucks.Tables["Trucks"].Rows[rowNumber];
						// Skips rows that already hold the one-byte marker. The cast expects a
						// byte array in the column, and anything else lands in the catch block as
						// an error message.
						if(((byte[])datarow1["TruckMasterImage"]).Length!=1)
						{
							// A new single zero byte stands for "no image" rather than DBNull,
							// which keeps the byte-array cast above valid on later clicks.
							datarow1["TruckMasterImage"] = new byte[1];
							this.pbTruckMasterImage.Image = null;
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same load steps as the master image handler, targeting the TruckImage1 column and
		/// pbTruckImage1.
		/// </summary>
		private void btnTruckImage1_Click(object sender, System.EventArgs e)
		{
			string strCurrentDirectory = Directory.GetCurrentDirectory();

			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
						if (rowNumber != -1)
						{
							byte[] buffer = this.GetBytesFromFile(this.dlgOpenFile.FileName);
							if (buffer != null)
							{
								trucks.Tables["Trucks"].Rows[rowNumber]["TruckImage1"] = buffer;
								this.pbTruckImage1.Image = Image.FromFile(this.dlgOpenFile.FileName);
							}
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(strCurrentDirectory);
			}
		}

		/// <summary>
		/// Clears TruckImage1 to the one-byte marker and blanks pbTruckImage1, unless the column
		/// already holds a one-byte array.
		/// </summary>
		private void btnClearTruckImage1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
					if (rowNumber != -1)
					{
						DataRow datarow1 = trucks.Tables["Trucks"].Rows[rowNumber];
						if(((byte[])datarow1["TruckImage1"]).Length!=1)
						{
							datarow1["TruckImage1"] = new byte[1];
							this.pbTruckImage1.Image = null;
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}		
		}

		/// <summary>
		/// Same load steps as the master image handler, targeting the TruckImage2 column and
		/// pbTruckImage2.
		/// </summary>
		private void btnTruckImage2_Click(object sender, System.EventArgs e)
		{
			string strCurrentDirectory = Directory.GetCurrentDirectory();

			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
						if (rowNumber != -1)
						{
							byte[] buffer = this.GetBytesFromFile(this.dlgOpenFile.FileName);
							if (buffer != null)
							{
								trucks.Tables["Trucks"].Rows[rowNumber]["TruckImage2"] = buffer;
								this.pbTruckImage2.Image = Image.FromFile(this.dlgOpenFile.FileName);
							}
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(strCurrentDirectory);
			}		
		}

		/// <summary>
		/// Clears TruckImage2 to the one-byte marker and blanks pbTruckImage2, unless it is already
		/// one byte long.
		/// </summary>
		private void btnClearTruckImage2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
					if (rowNumber != -1)
					{
						DataRow datarow1 = trucks.Tables["Trucks"].Rows[rowNumber];
						if(((byte[])datarow1["TruckImage2"]).Length!=1)
						{
							datarow1["TruckImage2"] = new byte[1];
							this.pbTruckImage2.Image = null;
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Same load steps as the master image handler, targeting the TruckImage3 column and
		/// pbTruckImage3.
		/// </summary>
		private void btnTruckImage3_Click(object sender, System.EventArgs e)
		{
			string strCurrentDirectory = Directory.GetCurrentDirectory();

			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
						if (rowNumber != -1)
						{
							byte[] buffer = this.GetBytesFromFile(this.dlgOpenFile.FileName);
							if (buffer != null)
							{
								trucks.Tables["Trucks"].Rows[rowNumber]["TruckImage3"] = buffer;
								this.pbTruckImage3.Image = Image.FromFile(this.dlgOpenFile.FileName);
							}
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Directory.SetCurrentDirectory(strCurrentDirectory);
			}		
		}

		/// <summary>
		/// Clears TruckImage3 to the one-byte marker and blanks pbTruckImage3, unless it is already
		/// one byte long.
		/// </summary>
		private void btnClearTruckImage3_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					this.CheckChanged(this.BindingContext,  trucks, "Trucks");
					int rowNumber = this.GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", this.txtTruckId1.Text); 
					if (rowNumber != -1)
					{
						DataRow datarow1 = trucks.Tables["Trucks"].Rows[rowNumber];
						if(((byte[])datarow1["TruckImage3"]).Length!=1)
						{
							datarow1["TruckImage3"] = new byte[1];
							this.pbTruckImage3.Image = null;
						}
					}
				}
				else 
					MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Opens the detail form for the check item under the grid's current row. It does nothing
		/// when no trucks are loaded or no row is current.
		/// </summary>
		private void dgTruckCheckItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					if (this.dgTruckCheckItem.CurrentCell.RowNumber != -1)
					{
						// The form gets the whole DataSet, the current row's first-column cell
						// value as a string, the current truck id and `assist`. Whatever it
						// changes lands in the shared data.
						frmTruckInputCheckItemDetail truckInputCheckItemDetail = new frmTruckInputCheckItemDetail(trucks, this.dgTruckCheckItem[this.dgTruckCheckItem.CurrentCell.RowNumber, 0].ToString(), this.txtTruckId1.Text, this.assist);
						truckInputCheckItemDetail.ShowDialog();
						// ShowDialog blocks until the detail form closes. The refresh afterwards
						// makes the grid show any edits made in it.
						this.dgTruckCheckItem.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
		}

		/// <summary>
		/// Keeps the check-item navigator text in step with the selected grid row.
		/// </summary>
		private void dgTruckCheckItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && this.dgTruckCheckItem.CurrentCell.RowNumber != -1)
				{
					// RowNumber is zero-based, so 1 is added. For example, the third row of a
					// truck with 5 undeleted check items passes 3 and 5. The total comes from
					// TruckCheckItems rows whose TruckId matches the current truck.
					this.txtNavigationTruckCheckItem.Text = this.UpdateNavigator(this.dgTruckCheckItem.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(trucks, "TruckCheckItems", "TruckId", this.txtTruckId1.Text), "个年检记录");
				}
				else
				{
					// With no data or no current row, the navigator shows a position and count of
					// 0 and 0.
					this.txtNavigationTruckCheckItem.Text = this.UpdateNavigator(0, 0, "个年检记录");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}							
		}

		/// <summary>
		/// Insurance counterpart of the check-item double-click. It opens the insurance detail form
		/// modally for the current row and refreshes the grid afterwards.
		/// </summary>
		private void dgTruckInsuranceItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					if (this.dgTruckInsuranceItem.CurrentCell.RowNumber != -1)
					{
						frmTruckInputInsuranceItemDetail truckInputInsuranceItemDetail = new frmTruckInputInsuranceItemDetail(trucks, this.dgTruckInsuranceItem[this.dgTruckInsuranceItem.CurrentCell.RowNumber, 0].ToString(), this.txtTruckId1.Text, this.assist);
						truckInputInsuranceItemDetail.ShowDialog();
						this.dgTruckInsuranceItem.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
		}

		/// <summary>
		/// Keeps the insurance navigator text in step with the selected grid row. It uses the
		/// one-based position and the count of undeleted TruckInsuranceItems rows for the current
		/// truck, or 0 and 0 when there is nothing to show.
		/// </summary>
		private void dgTruckInsuranceItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && this.dgTruckInsuranceItem.CurrentCell.RowNumber != -1)
				{
					this.txtNavigationTruckInsuranceItem.Text = this.UpdateNavigator(this.dgTruckInsuranceItem.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(trucks, "TruckInsuranceItems", "TruckId", this.txtTruckId1.Text), "个保险记录");
				}
				else
				{
					this.txtNavigationTruckInsuranceItem.Text = this.UpdateNavigator(0, 0, "个保险记录");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
		}
	
		/// <summary>
		/// The base handler runs first, then only the main navigator stays visible. The truck-id
		/// caption is hidden on this page.
		/// </summary>
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			base.btnBasic_Click(sender, e);
			this.txtNavigation.Visible = true;
			this.txtNavigationTruckCheckItem.Visible = false;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			this.lblTruckIdShow.Visible = false;
			this.txtTruckIdShow.Visible = false;
		}

		/// <summary>
		/// Shows the main navigator and the truck-id caption, copying the current truck id into it
		/// so this page names the truck being edited.
		/// </summary>
		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			base.btnOther_Click(sender, e);	
			this.txtNavigation.Visible = true;
			this.txtNavigationTruckCheckItem.Visible = false;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			this.lblTruckIdShow.Visible = true;
			this.txtTruckIdShow.Visible = true;
			this.txtTruckIdShow.Text = this.txtTruckId1.Text;	
		}
	
		/// <summary>
		/// Switches to the check-item navigator and recomputes its text right away. Otherwise it
		/// would keep whatever text it held the last time the current cell changed.
		/// </summary>
		protected override void btnOther2_Click(object sender, System.EventArgs e)
		{
			base.btnOther2_Click(sender, e);
			this.txtNavigation.Visible = false;
			this.txtNavigationTruckCheckItem.Visible = true;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			this.lblTruckIdShow.Visible = true;
			this.txtTruckIdShow.Visible = true;
			this.txtTruckIdShow.Text = this.txtTruckId1.Text;
			try
			{
				// Same position and count calculation as the check-item CurrentCellChanged
				// handler.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && this.dgTruckCheckItem.CurrentCell.RowNumber != -1)
				{
					this.txtNavigationTruckCheckItem.Text = this.UpdateNavigator(this.dgTruckCheckItem.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(trucks, "TruckCheckItems", "TruckId", this.txtTruckId1.Text), "个年检记录");
				}
				else
				{
					this.txtNavigationTruckCheckItem.Text = this.UpdateNavigator(0, 0, "个年检记录");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Insurance-page counterpart of the check-item page button. It shows only the insurance
		/// navigator, copies the truck id into the caption and refreshes the navigator text from
		/// the insurance grid's current row.
		/// </summary>
		protected override void btnOther3_Click(object sender, System.EventArgs e)
		{
			base.btnOther3_Click(sender, e);
			this.txtNavigation.Visible = false;
			this.txtNavigationTruckCheckItem.Visible = false;
			this.txtNavigationTruckInsuranceItem.Visible = true;
			this.lblTruckIdShow.Visible = true;
			this.txtTruckIdShow.Visible = true;
			this.txtTruckIdShow.Text = this.txtTruckId1.Text;
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && this.dgTruckInsuranceItem.CurrentCell.RowNumber != -1)
				{
					this.txtNavigationTruckInsuranceItem.Text = this.UpdateNavigator(this.dgTruckInsuranceItem.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(trucks, "TruckInsuranceItems", "TruckId", this.txtTruckId1.Text), "个保险记录");
				}
				else
				{
					this.txtNavigationTruckInsuranceItem.Text = this.UpdateNavigator(0, 0, "个保险记录");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}	
	}
}
