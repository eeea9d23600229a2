/*
 * Passes subject type list queries, full or short and optionally narrowed by company id, plus
 * batch saves from a DataSet, to a SubjectTypesData object built from the module connection
 * string.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class SubjectTypes : SuperBusiness
	{
		#region 私有字段

		private Data.SubjectTypesData data = new Bralatia.Truck.Data.SubjectTypesData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public SubjectTypes(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetSubjectTypes()
		{
			return data.GetSubjectTypes();
		}

		public DataSet GetSubjectTypes(string iCompanyId)
		{
			return data.GetSubjectTypes(iCompanyId);
		}

		public DataSet GetShortSubjectTypes(string iCompanyId)
		{
			return data.GetShortSubjectTypes(iCompanyId);
		}

		public string UpdateSubjectTypes(DataSet iDataSet)
		{
			return data.UpdateSubjectTypes(iDataSet);
		}

		#endregion
	}
}
