// 替代品（stand-in）：Crystal Reports 不能在 Linux 上使用，这里只是一个简单的替代品。
// 客户端有 8 个文件写了 using CrystalDecisions.Shared;，但没有用到其中的类型。
// 这个命名空间只放一个不与 System.Windows.Forms、System.Data、System.Drawing 重名的类型，
// 使这些 using 能够编译。
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// 说明这是替代品的标记类型，程序不使用它。
	/// </summary>
	public static class StandInInfo
	{
		public const string Text = "Crystal Reports 的替代品：把报表的数据显示在表格中。";
	}
}
