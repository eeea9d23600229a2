// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>事务：包装 SQLite 的事务。</summary>
	public sealed class OleDbTransaction : DbTransaction
	{
		private readonly OleDbConnection connection;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection iConnection, SqliteTransaction iInner)
		{
			connection = iConnection;
			Inner = iInner;
		}

		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
		protected override DbConnection DbConnection { get { return connection; } }
		public override void Commit() { Inner.Commit(); }
		/// <summary>
		/// Dispose is not overridden, so disposing this stub leaves an uncommitted SQLite
		/// transaction open, unlike System.Data.OleDb, which rolls it back.
		/// </summary>
		public override void Rollback() { Inner.Rollback(); }
	}
}
