// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// 连接：连接字符串的 Data Source 指向 SQLite 文件（原来的 Data\Truck.mdb），Provider 等 Jet 的键不用。
	/// </summary>
	public sealed class OleDbConnection : DbConnection
	{
		private string connectionString = "";
		internal SqliteConnection Inner;
		/// <summary>读取用的命令：关闭连接时释放，否则未结束的语句使文件在垃圾回收前一直打开。</summary>
		internal readonly List<SqliteCommand> ReaderCommands = new List<SqliteCommand>();

		public OleDbConnection() { }
		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		public override string ConnectionString
		{
			get { return connectionString; }
			// Setting the string drops the inner connection without closing it, even while open;
			// the real OleDbConnection throws InvalidOperationException instead.
			set { connectionString = value ?? ""; Inner = null; }
		}

		public override string DataSource
		{
			get
			{
				object path;
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = connectionString;
				return builder.TryGetValue("Data Source", out path) ? (string)path : "";
			}
		}

		public override string Database { get { return ""; } }
		public override string ServerVersion { get { return ""; } }
		public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		public override void Open()
		{
			if (Inner == null)
			{
				// 程序给出的路径用反斜杠、相对于当前目录（..\..\Data\Truck.mdb）；本机的 SQLite 要本地写法。
				string path = Path.GetFullPath(DataSource.Replace('\\', Path.DirectorySeparatorChar));
				Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
			}
			Inner.Open();
		}

		public override void Close()
		{
			foreach (SqliteCommand command in ReaderCommands)
				command.Dispose();
			ReaderCommands.Clear();
			if (Inner != null)
				Inner.Close();
		}

		public new OleDbTransaction BeginTransaction()
		{
			return (OleDbTransaction)base.BeginTransaction();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			// The requested isolation level is ignored, whereas the real connection passes it to
			// the provider.
			return new OleDbTransaction(this, Inner.BeginTransaction());
		}

		protected override DbCommand CreateDbCommand()
		{
			return new OleDbCommand(null, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Inner != null)
			{
				Close();
				Inner.Dispose();
				Inner = null;
			}
			base.Dispose(disposing);
		}
	}
}
