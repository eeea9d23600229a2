/*
 * Extends the selection dialog with the query group box gbQuery above the grid, moving dg down to
 * y=64 and enlarging the client area to 306×343 so both fit. On load it hooks the text boxes a
 * derived form has put in gbQuery, so each text change rebinds the grid and gives focus back to
 * that box. GetRowFilterString builds DataView.RowFilter expressions from one or two column/value
 * pairs and escapes each value so it matches literally.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 带查询条件的选择对话框：上边是查询条件组 gbQuery（含清除按钮 btnQueryClear），下边是表格 dg。
	/// 子窗体把查询框加入 gbQuery，并用 GetRowFilterString 过滤数据视图。
	/// </summary>
	public class frmSuperChild3Child0 : Bralatia.Truck.Client.frmSuperChild3
	{
		#region 控件声明
		protected System.Windows.Forms.GroupBox gbQuery;
		protected System.Windows.Forms.Button btnQueryClear;
		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSuperChild3Child0()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSuperChild3Child0));
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.btnQueryClear = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnQueryClear);
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Location = new System.Drawing.Point(5, 8);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(296, 48);
			this.gbQuery.TabIndex = 0;
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = "查询条件";
			// 
			// btnQueryClear
			// 
			this.btnQueryClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnQueryClear.ImageIndex = 11;
			this.btnQueryClear.ImageList = this.il;
			this.btnQueryClear.Location = new System.Drawing.Point(274, 16);
			this.btnQueryClear.Name = "btnQueryClear";
			this.btnQueryClear.Size = new System.Drawing.Size(20, 21);
			this.btnQueryClear.TabIndex = 99;
			this.tt.SetToolTip(this.btnQueryClear, "清除查询条件");
			// 
			// dg
			// 
			this.dg.Location = new System.Drawing.Point(5, 64);
			this.dg.Size = new System.Drawing.Size(296, 275);
			this.dg.TabIndex = 1;
			// 
			// frmSuperChild3Child0
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(306, 343);
			this.Controls.Add(this.gbQuery);
			this.Name = "frmSuperChild3Child0";
			this.Text = "子窗体3子窗体0";
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Mono 的表格在过滤后把焦点移进表格，过滤成空表以后也不再显示记录：
		// 查询框的文字改变后（子窗体已过滤）重新绑定表格，焦点放回查询框
		protected override void OnLoad(EventArgs e)
		{
			// The scan runs after base.OnLoad, so text boxes added to gbQuery before this point
			// get hooked and boxes added later do not.
			base.OnLoad(e);
			// Only direct children of gbQuery are checked; a TextBox inside a nested container
			// inside gbQuery is not hooked.
			foreach(Control control in gbQuery.Controls)
				if(control is TextBox)
					control.TextChanged += new EventHandler(QueryTextChanged);
		}

		private void QueryTextChanged(object sender, EventArgs e)
		{
			object source = dg.DataSource;
			// Setting DataSource to null and then back to the same object makes the grid rebuild
			// its binding instead of keeping the stale row display.
			dg.DataSource = null;
			dg.DataSource = source;
			((Control)sender).Focus();
		}

		/// <summary>
		/// 按一列过滤数据视图的条件：查询值为空时显示全部记录，否则显示该列包含查询值的记录。
		/// </summary>
		/// <param name="iColumnName">列名</param>
		/// <param name="iValue">查询值</param>
		/// <returns>DataView.RowFilter 的条件字符串</returns>
		protected string GetRowFilterString(string iColumnName, string iValue)
		{
			// Null, empty or whitespace-only input returns the empty string, which as a RowFilter
			// shows every row; the two-column overload relies on this to drop that condition.
			if(iValue == null || iValue.Trim() == "")
				return "";
			// Example: column Name with value " a'b% " gives Name LIKE '%a''b[%]%'. The column
			// name is inserted as given, without brackets.
			return iColumnName + " LIKE '%" + EscapeLikeValue(iValue.Trim()) + "%'";
		}

		/// <summary>
		/// 按两列过滤数据视图的条件：两个查询值同时成立（AND）；为空的查询值不限制该列。
		/// </summary>
		protected string GetRowFilterString(string iColumnName1, string iValue1, string iColumnName2, string iValue2)
		{
			string vFilter1 = GetRowFilterString(iColumnName1, iValue1);
			string vFilter2 = GetRowFilterString(iColumnName2, iValue2);
			// Example: (Name, "x", Type, " ") returns only Name LIKE '%x%'; if both values are
			// blank the result is empty and the view is unfiltered.
			if(vFilter1 == "")
				return vFilter2;
			if(vFilter2 == "")
				return vFilter1;
			return vFilter1 + " AND " + vFilter2;
		}

		// 单引号写成两个，LIKE 的通配符和方括号放进方括号，使输入的字符按字面匹配。
		private string EscapeLikeValue(string iValue)
		{
			System.Text.StringBuilder vValue = new System.Text.StringBuilder();
			foreach(char c in iValue)
			{
				// Example: the input [x]*' becomes [[]x[]][*]''.
				if(c == '\'')
					vValue.Append("''");
				else if(c == '*' || c == '%' || c == '[' || c == ']')
					vValue.Append("[").Append(c).Append("]");
				else
					vValue.Append(c);
			}
			return vValue.ToString();
		}
	}
}
