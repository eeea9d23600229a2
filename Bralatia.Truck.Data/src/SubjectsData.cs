/*
 * Loads subjects with a SubjectTypes lookup table in one DataSet, or subjects alone in a short
 * form, and writes subjects back. The full reads first build the set with the Subjects table, then
 * pass that set to the three-argument GetDataSet to add SubjectTypes. If the first step yields
 * null, that null is returned without running the second query. Subjects are sorted by type name
 * and then subject name, and the lookup by type name.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class SubjectsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public SubjectsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public SubjectsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集,包括辅助数据：科目类型
		/// </summary>
		/// <returns>数据集:包括科目表结构</returns>
		public DataSet GetSubjects()
		{
			// '1'='1' keeps all rows, so subjects of every company are read, and the lookup below
			// is unfiltered too.
			string mySql = "SELECT * FROM Subjects WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName, SubjectName ";

			string myTableName = "Subjects";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：科目类型
			string mySubjectTypeSql = "SELECT SubjectTypeId, CompanyId, SubjectTypeName FROM SubjectTypes WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySubjectTypeSql += " ORDER BY SubjectTypeName ";
			string mySubjectTypeTableName = "SubjectTypes";
			// myDataSet is replaced by the returned set, and that set is what the caller receives.
			myDataSet = this.GetDataSet(mySubjectTypeSql, mySubjectTypeTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取数据集,包括辅助数据：科目类型
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括科目表结构</returns>
		public DataSet GetSubjects(string iCompanyId)
		{
			string mySql = "SELECT * FROM Subjects WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName, SubjectName ";

			string myTableName = "Subjects";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：科目类型
			string mySubjectTypeSql = "SELECT SubjectTypeId, CompanyId, SubjectTypeName FROM SubjectTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySubjectTypeSql += " ORDER BY SubjectTypeName ";
			string mySubjectTypeTableName = "SubjectTypes";
			myDataSet = this.GetDataSet(mySubjectTypeSql, mySubjectTypeTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括科目表结构</returns>
		public DataSet GetShortSubjects(string iCompanyId)
		{
			// SubjectTypeName is read from Subjects itself, so no lookup table is added to this
			// short set.
			string mySql = "SELECT SubjectId, CompanyId, SubjectTypeName, SubjectName FROM Subjects WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName, SubjectName ";

			string myTableName = "Subjects";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateSubjects(DataSet iDataSet)
		{
			// 选择主表
			string mySqlSubjects = "SELECT * FROM Subjects ";
			string myTableNameSubjects = "Subjects";

			return this.UpdateDataSet(iDataSet, mySqlSubjects, myTableNameSubjects);
		}

	}
}
