// 替代品（stand-in）：Crystal Reports 报表查看器的简单替代品，只有 frmCrystalReport 用到的成员。
// 设置 ReportSource 后，上边显示报表标题（参数 ReportHeader）和其他参数，下边用表格显示报表的数据。
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	/// <summary>
	/// 报表查看器：标题、参数和数据表格。
	/// </summary>
	public class CrystalReportViewer : UserControl
	{
		private Label lblHeader;
		private Label lblArguments;
		private DataGrid dg;
		private object reportSource;

		public CrystalReportViewer()
		{
			lblHeader = new Label();
			lblHeader.Dock = DockStyle.Top;
			lblHeader.Height = 36;
			lblHeader.Font = new Font(Font.FontFamily, 15.75F, FontStyle.Bold);
			lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			lblHeader.Name = "lblHeader";

			lblArguments = new Label();
			lblArguments.Dock = DockStyle.Top;
			lblArguments.Height = 24;
			lblArguments.TextAlign = ContentAlignment.MiddleLeft;
			lblArguments.Name = "lblArguments";

			dg = new DataGrid();
			dg.Dock = DockStyle.Fill;
			dg.ReadOnly = true;
			dg.CaptionVisible = true;
			dg.Name = "dg";

			// 停靠按集合的倒序排列：先标题，再参数，表格填满其余部分
			Controls.Add(dg);
			Controls.Add(lblArguments);
			Controls.Add(lblHeader);
		}

		/// <summary>
		/// These three properties only store their value in this stub, whereas the Crystal Reports
		/// viewer uses them to choose the shown view, show or hide the group tree, and show or hide
		/// the refresh button.
		/// </summary>
		public int ActiveViewIndex { get; set; }

		public bool DisplayGroupTree { get; set; }

		public bool ShowRefreshButton { get; set; }

		/// <summary>
		/// 要显示的报表（ReportDocument）；为 null 时清空
		/// </summary>
		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ShowReport(value as ReportDocument);
			}
		}

		private void ShowReport(ReportDocument report)
		{
			lblHeader.Text = "";
			lblArguments.Text = "";
			dg.DataSource = null;
			dg.CaptionText = "";
			// 没有数据源的 DataGrid 得到又失去焦点时 Mono 出错：没有数据时表格不可用
			dg.Enabled = false;
			if (report == null)
				return;

			StringBuilder arguments = new StringBuilder();
			foreach (var parameter in report.Parameters)
			{
				if (parameter.Key == "ReportHeader")
					lblHeader.Text = Convert.ToString(parameter.Value);
				else
					arguments.Append(parameter.Key).Append("：").Append(Convert.ToString(parameter.Value)).Append("    ");
			}
			lblArguments.Text = arguments.ToString();

			var table = report.GetMainTable();
			if (table != null)
			{
				dg.CaptionText = table.TableName + "（" + table.Rows.Count + "）";
				// Mono 的 DataGrid 绑定没有行的表时绘制出错；没有数据时只显示标题
				if (table.Rows.Count > 0)
				{
					dg.DataSource = table;
					dg.Enabled = true;
				}
			}
		}
	}
}
