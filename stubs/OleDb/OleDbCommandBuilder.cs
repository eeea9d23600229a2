// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// 命令生成器：由 SELECT 的表结构生成 INSERT、UPDATE、DELETE，WHERE 只按表的主键
	/// （SQLite 中文本日期和浮点数未必原样往返，按全部列比较会误报并发冲突）。
	/// </summary>
	public sealed class OleDbCommandBuilder : DbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			ConflictOption = ConflictOption.OverwriteChanges;
			DataAdapter = adapter;
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
		protected override string GetParameterName(int parameterOrdinal) { return parameterOrdinal.ToString(); }
		protected override string GetParameterName(string parameterName) { return parameterName; }
		protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?" + parameterOrdinal; }

		/// <summary>DbCommandBuilder 在设置 DataAdapter 之前调用（注册），清除时以旧适配器再调用一次（注销）。</summary>
		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			((OleDbDataAdapter)adapter).Builder = adapter == DataAdapter ? null : this;
		}

		internal void Handle(RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
