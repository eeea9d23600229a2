// 替身：代替 System.Data.OleDb 中的 OLE DB/Jet（Mono 没有 OLE DB），实际工作交给 Mono.Data.Sqlite。
// 只含 003、004 调用到的成员。
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>参数类型：只有代码用到的几种（数值同 OLE DB）。</summary>
	public enum OleDbType
	{
		Integer = 3,
		Date = 7,
		Boolean = 11,
		VarChar = 200,
	}

	/// <summary>
	/// 参数：像 Jet 一样按加入的顺序绑定（见 OleDbCommand），名称、类型和长度不参与绑定。
	/// </summary>
	public sealed class OleDbParameter : DbParameter
	{
		private ParameterDirection direction = ParameterDirection.Input;
		private DataRowVersion sourceVersion = DataRowVersion.Current;

		public OleDbParameter() { }

		public OleDbParameter(string name, OleDbType dataType)
		{
			// The OleDbType argument is dropped and DbType keeps its default, whereas the real
			// constructor sets OleDbType and DbType from it.
			ParameterName = name;
		}

		public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
		{
			Size = size;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value) : this(parameterName, dbType, size)
		{
			Direction = direction;
			IsNullable = isNullable;
			SourceColumn = srcColumn;
			SourceVersion = srcVersion;
			Value = value;
		}

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get { return direction; } set { direction = value; } }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get { return sourceVersion; } set { sourceVersion = value; } }
		public override object Value { get; set; }
		public override void ResetDbType() { DbType = DbType.String; }
	}
}
