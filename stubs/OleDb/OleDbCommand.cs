// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// 命令：每次执行时生成一条 SQLite 命令，像 Jet 那样处理：
	/// CommandType.StoredProcedure 执行库中 SavedQueries 表里同名的保存查询；
	/// 参数按加入的顺序绑定到 ?1、?2 ……；C# 的 null 作为 NULL；
	/// 日期写成库中存储的格式 yyyy-MM-dd HH:mm:ss，布尔写成 1/0；
	/// SQL 文本中的 Jet 日期字面量 #日期# 改写成同样格式的字符串字面量。
	/// </summary>
	public sealed class OleDbCommand : DbCommand
	{
		/// <summary>库中日期的存储格式（Truck.sql 也按此格式写日期）。</summary>
		internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		private readonly ParameterList parameters = new ParameterList();
		private CommandType commandType = CommandType.Text;

		public OleDbCommand() { }

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public override string CommandText { get; set; }
		/// <summary>
		/// CommandTimeout starts at 0 and is never passed to SQLite, whereas the real OleDbCommand
		/// defaults to 30 seconds and applies it.
		/// </summary>
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get { return commandType; } set { commandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public new OleDbConnection Connection { get; set; }
		public new OleDbTransaction Transaction { get; set; }

		protected override DbConnection DbConnection
		{
			get { return Connection; }
			set { Connection = (OleDbConnection)value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return Transaction; }
			set { Transaction = (OleDbTransaction)value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
		/// <summary>
		/// Cancel and Prepare do nothing here; the real Prepare throws when the connection is not
		/// open, and the real Cancel tries to stop a running command.
		/// </summary>
		public override void Cancel() { }
		public override void Prepare() { }

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
				return command.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			using (SqliteCommand command = ToSqlite())
				return command.ExecuteScalar();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			SqliteCommand command = ToSqlite();
			Connection.ReaderCommands.Add(command);
			return command.ExecuteReader(behavior);
		}

		private SqliteCommand ToSqlite()
		{
			SqliteCommand command = Connection.Inner.CreateCommand();
			if (Transaction != null)
				command.Transaction = Transaction.Inner;
			if (CommandType == CommandType.StoredProcedure)
			{
				command.CommandText = "SELECT Sql FROM SavedQueries WHERE Name = ?1";
				command.Parameters.Add(new SqliteParameter("1", CommandText));
				object sql = command.ExecuteScalar();
				// A missing saved query raises InvalidOperationException here, where the real
				// provider reports an OleDbException.
				if (sql == null)
					throw new InvalidOperationException("找不到保存的查询 " + CommandText);
				command.CommandText = (string)sql;
				command.Parameters.Clear();
			}
			else
				command.CommandText = JetDates(CommandText);
			int ordinal = 0;
			// ReturnValue parameters are skipped and no Output value is written back, unlike the
			// real provider, which fills those parameters after execution.
			foreach (OleDbParameter parameter in parameters)
				if (parameter.Direction != ParameterDirection.ReturnValue)
					command.Parameters.Add(new SqliteParameter((++ordinal).ToString(), Native(parameter.Value)));
			return command;
		}

		private static object Native(object value)
		{
			if (value == null)
				return DBNull.Value;
			if (value is DateTime)
				return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
			if (value is bool)
				return (bool)value ? 1 : 0;
			return value;
		}

		/// <summary>
		/// 把引号外的 #日期#（与 Jet 一样按月在前的不变区域格式读）改写成 'yyyy-MM-dd HH:mm:ss'。
		/// </summary>
		private static string JetDates(string sql)
		{
			StringBuilder result = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < sql.Length; i++)
			{
				int end;
				DateTime date;
				if (sql[i] == '\'')
					quoted = !quoted;
				else if (sql[i] == '#' && !quoted && (end = sql.IndexOf('#', i + 1)) > i
					&& DateTime.TryParse(sql.Substring(i + 1, end - i - 1), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				{
					result.Append('\'').Append(date.ToString(DateFormat, CultureInfo.InvariantCulture)).Append('\'');
					i = end;
					continue;
				}
				result.Append(sql[i]);
			}
			return result.ToString();
		}

		/// <summary>参数集合：按加入顺序保存 OleDbParameter。</summary>
		private sealed class ParameterList : DbParameterCollection
		{
			private readonly List<OleDbParameter> items = new List<OleDbParameter>();

			public override int Count { get { return items.Count; } }
			public override bool IsFixedSize { get { return false; } }
			public override bool IsReadOnly { get { return false; } }
			public override bool IsSynchronized { get { return false; } }
			public override object SyncRoot { get { return items; } }
			public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
			public override void AddRange(Array values) { foreach (object value in values) Add(value); }
			public override void Clear() { items.Clear(); }
			public override bool Contains(object value) { return IndexOf(value) >= 0; }
			public override bool Contains(string value) { return IndexOf(value) >= 0; }
			public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
			public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
			protected override DbParameter GetParameter(int index) { return items[index]; }
			protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
			public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
			public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
			public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
			public override void Remove(object value) { items.Remove((OleDbParameter)value); }
			public override void RemoveAt(int index) { items.RemoveAt(index); }
			public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
			protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
			protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
		}
	}
}
