/*
 * Escapes text for a quoted SQL literal: it's becomes it''s, and null becomes empty.
 */
namespace Bralatia.Truck.Data
{
	// SQL 字符串常量转义，防止单引号破坏语句
	internal static class SqlText
	{
		public static string Quote(string iValue)
		{
			if (iValue == null) return "";
			return iValue.Replace("'", "''");
		}
	}
}
