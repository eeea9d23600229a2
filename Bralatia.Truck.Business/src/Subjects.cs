/*
 * Hands subject lookups, all or per company and in full or short form, and DataSet saves to a
 * SubjectsData object created from the module connection string, keeping no subject state itself.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Subjects : SuperBusiness
	{
		#region 私有字段

		private Data.SubjectsData data = new Bralatia.Truck.Data.SubjectsData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Subjects(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetSubjects()
		{
			return data.GetSubjects();
		}

		public DataSet GetSubjects(string iCompanyId)
		{
			return data.GetSubjects(iCompanyId);
		}

		public DataSet GetShortSubjects(string iCompanyId)
		{
			return data.GetShortSubjects(iCompanyId);
		}

		public string UpdateSubjects(DataSet iDataSet)
		{
			return data.UpdateSubjects(iDataSet);
		}

		#endregion
	}
}
