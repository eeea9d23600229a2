// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// 数据适配器：Fill、Update 由 DbDataAdapter 完成；Fill 的列类型取自列的声明类型
	/// （DATETIME、BOOLEAN、BLOB、DECIMAL、DOUBLE、INT/INTEGER），结果为 0 行时也一样。
	/// </summary>
	public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		/// <summary>注册在本适配器上的命令生成器（Update 时为缺少的命令生成 SQL）。</summary>
		internal OleDbCommandBuilder Builder;

		public OleDbDataAdapter() { }

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand { get; set; }
		public new OleDbCommand InsertCommand { get; set; }
		public new OleDbCommand UpdateCommand { get; set; }
		public new OleDbCommand DeleteCommand { get; set; }

		IDbCommand IDbDataAdapter.SelectCommand { get { return SelectCommand; } set { SelectCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.InsertCommand { get { return InsertCommand; } set { InsertCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.UpdateCommand { get { return UpdateCommand; } set { UpdateCommand = (OleDbCommand)value; } }
		IDbCommand IDbDataAdapter.DeleteCommand { get { return DeleteCommand; } set { DeleteCommand = (OleDbCommand)value; } }

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			// Only the registered builder sees the row; the real adapter raises its RowUpdating
			// event here.
			if (Builder != null)
				Builder.Handle(value);
		}
	}
}
