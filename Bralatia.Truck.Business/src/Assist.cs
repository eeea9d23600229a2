/*
 * Holds per-login session values and static picker fields shared across the process.
 * GetPrimaryKeyByDate keeps keys increasing across all instances by guarding the static
 * lastKeyTime with keyLock, and GetHashPassword produces the stored password form.
 */
using System;
using System.Web.Security;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// 登录后的会话信息（每次登录一个对象，传给每个窗体），以及选择窗体回传值用的静态字段。
	/// </summary>
	public class Assist
	{
		#region 选择窗体回传的静态字段（读取后清空为 ""）

		/// <summary>
		/// Static, so one set is shared by every form and every Assist instance rather than kept
		/// per login.
		/// </summary>
		public static string AreaId = "", AreaName = "", AreaParentId = "", BusinessLineName = "", CityName = "", ColorName = "",
			CostConditionName = "", CostId = "", CostName = "", CostTypeId = "", CostTypeName = "", CountryName = "", CreditName = "",
			DepartmentId = "", DepartmentName = "", DiplomaName = "", DriverAccidentDutyName = "", DriverAccidentName = "",
			DriverCardTypeName = "", DriverId = "", DriverName = "", EmployeeIdChoose = "", EmployeeNameChoose = "", GasStationName = "",
			InsuranceCompanyName = "", InsuranceName = "", NationName = "", PositionId = "", PositionName = "", ProvinceName = "", RoleId = "",
			RoleName = "", SexName = "", SubjectName = "", SubjectTypeName = "", TruckCheckTypeName = "", TruckId = "", TruckMarkName = "",
			TruckStatusName = "", TruckTeamName = "", TruckTypeName = "", TruckUseTypeName = "";

		#endregion

		#region 会话信息

		public string CompanyId = "";
		public string EmployeeId = "";
		public string CompanyReportHeader = "";
		public string BackgroundImageUrl = "";
		public bool CompanyShow;
		public bool CompanyIsTip;
		public object Object0;
		// 操作员角色的 60 个权限（Roles 表第 3 至 62 列）
		public bool[] Powers = new bool[60];

		#endregion

		// 上一次生成的主键时间，保证每次生成的主键都不同
		private static DateTime lastKeyTime = DateTime.MinValue;
		private static readonly object keyLock = new object();

		public Assist() {}

		/// <summary>
		/// 按日期时间生成主键 yyyyMMddHHmmssff（16 位）；同一个百分之一秒内再次调用时顺延到下一个百分之一秒。
		/// </summary>
		public string GetPrimaryKeyByDate()
		{
			// Makes reading, comparing and writing lastKeyTime atomic across threads within this
			// process.
			lock (keyLock)
			{
				DateTime now = DateTime.Now;
				// Rounds down to 10 ms (100,000 ticks), so 12:00:00.1234567 becomes 12:00:00.12,
				// matching the ff digits of the key.
				now = now.AddTicks(-(now.Ticks % (TimeSpan.TicksPerMillisecond * 10)));
				// This also covers a clock that has moved back, so keys may run ahead of real
				// time; for example, two calls at .12 give keys ending 12 and then 13.
				if (now <= lastKeyTime)
					now = lastKeyTime.AddMilliseconds(10);
				lastKeyTime = now;
				return now.ToString("yyyyMMddHHmmssff");
			}
		}

		/// <summary>
		/// 密码的保存形式：MD5 的大写十六进制。
		/// </summary>
		public string GetHashPassword(string iPassword)
		{
			return FormsAuthentication.HashPasswordForStoringInConfigFile(iPassword, "MD5");
		}
	}
}
