// 替代品（stand-in）：Crystal Reports 报表引擎的简单替代品，只有 frmCrystalReport 调用的成员。
// 报表文件 CrystalReport\crtX.rpt 是文本占位文件；Load 只检查文件存在并读出其中的主表名
// （分组报表还有分组列和合计列），报表内容由 CrystalReportViewer 以表格显示。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// 报表文档：记下报表文件、数据和参数，交给 CrystalReportViewer 显示。
	/// </summary>
	public class ReportDocument
	{
		private string fileName;
		private string mainTable;
		private string[] groupColumns;
		private string sumColumn;
		private DataSet dataSource;
		private List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

		/// <summary>
		/// 载入报表文件。文件不存在时抛出异常，与真正的引擎一样。
		/// </summary>
		public void Load(string filename)
		{
			// 调用者用反斜杠写路径；在 Linux 上换成本地的分隔符
			string path = filename.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path) && !File.Exists(filename))
				throw new FileNotFoundException("载入报表失败：找不到报表文件 " + filename, filename);
			if (!File.Exists(path))
				path = filename;
			fileName = filename;
			mainTable = null;
			groupColumns = null;
			sumColumn = null;
			dataSource = null;
			parameters.Clear();
			// 占位文件中 "Table=" 开头的一行给出报表的主表
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.StartsWith("Table="))
					mainTable = line.Substring("Table=".Length).Trim();
				// 分组报表："Group=" 给出分组列（逗号分隔），"Sum=" 给出每组合计的列
				if (line.StartsWith("Group="))
					groupColumns = line.Substring("Group=".Length).Trim().Split(',');
				if (line.StartsWith("Sum="))
					sumColumn = line.Substring("Sum=".Length).Trim();
			}
		}

		/// <summary>
		/// 设置报表的数据
		/// </summary>
		public void SetDataSource(DataSet dataSet)
		{
			if (fileName == null)
				throw new InvalidOperationException("请先载入报表文件。");
			dataSource = dataSet;
		}

		/// <summary>
		/// 设置报表参数的值；同名参数再设时替换原来的值
		/// </summary>
		public void SetParameterValue(string name, object val)
		{
			if (fileName == null)
				throw new InvalidOperationException("请先载入报表文件。");
			parameters.RemoveAll(p => p.Key == name);
			parameters.Add(new KeyValuePair<string, object>(name, val));
		}

		/// <summary>
		/// 关闭报表：放下载入的报表文件、数据和参数
		/// </summary>
		public void Close()
		{
			fileName = null;
			dataSource = null;
			parameters.Clear();
		}

		/// <summary>
		/// 释放报表文档；替代品没有引擎资源，只关闭报表
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		internal string FileName { get { return fileName; } }

		internal DataSet DataSource { get { return dataSource; } }

		internal IList<KeyValuePair<string, object>> Parameters { get { return parameters; } }

		/// <summary>
		/// 要显示的表：占位文件指定的主表，没有时为第一个表；分组报表显示各组的合计
		/// </summary>
		internal DataTable GetMainTable()
		{
			if (dataSource == null || dataSource.Tables.Count == 0)
				return null;
			DataTable table = dataSource.Tables[0];
			if (mainTable != null && dataSource.Tables.Contains(mainTable))
				table = dataSource.Tables[mainTable];
			// Real Crystal Reports computes group totals in its engine from the report design.
			// This stub instead returns one row per distinct value of the group columns, with the
			// sum column totalled as decimal and DBNull skipped; rows (A, 5), (A, 7), (B, null)
			// become (A, 12), (B, 0).
			if (groupColumns == null || sumColumn == null)
				return table;

			// 按分组列排序后逐行累加，分组列的值变化时开始新的一组
			DataTable totals = new DataTable(table.TableName);
			foreach (string column in groupColumns)
				totals.Columns.Add(column, table.Columns[column].DataType);
			totals.Columns.Add(sumColumn, typeof(decimal));
			DataRow total = null;
			foreach (DataRow row in table.Select("", string.Join(",", groupColumns)))
			{
				bool same = total != null;
				foreach (string column in groupColumns)
					same = same && Equals(total[column], row[column]);
				if (!same)
				{
					total = totals.NewRow();
					foreach (string column in groupColumns)
						total[column] = row[column];
					total[sumColumn] = 0m;
					totals.Rows.Add(total);
				}
				if (row[sumColumn] != DBNull.Value)
					total[sumColumn] = (decimal)total[sumColumn] + Convert.ToDecimal(row[sumColumn]);
			}
			return totals;
		}
	}
}
