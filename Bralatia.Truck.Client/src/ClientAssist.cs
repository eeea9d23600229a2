/*
 * Locks and unlocks the main window's top-level menus while a child window is open, and applies a
 * role's permission flags to the main window's menu items. Permission flags are matched to menu
 * items by position in PowerMenuNames. GetPowerMenus turns each name into the MenuItem held in the
 * form field of that name, found by reflection. SetPowers then sets each item it found to the flag
 * at the same index. UnableMenu and EnableMenu both go through SetTopMenu and do not use their
 * Assist argument; a child form calls UnableMenu on load and EnableMenu before it closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 客户端辅助类：子窗体打开时锁定主窗体的菜单，关闭时解锁；按角色权限设置主窗体的菜单项。
	/// </summary>
	public class ClientAssist
	{
		/// <summary>
		/// 角色权限对应的主窗体菜单项（frmMain 的字段名）。第 i 项对应 Roles 表的第 3+i 列（Power01 到 Power60）。
		/// </summary>
		public static readonly string[] PowerMenuNames = new string[] {
			"menuItemBasicAreaCountry", "menuItemBasicAreaProvince", "menuItemBasicAreaCity", "menuItemBasicAreaInput",
			"menuItemBasicCostTypeInput", "menuItemBasicCostInput", "menuItemBasicColor", "menuItemTruckCheckTypeInput",
			"menuItemTruckRepairInput", "menuItemTruckGasStationInput", "menuItemOATruckUseType", "menuItemBasicSchool",
			"menuItemBasicDiploma", "menuItemBasicSubjectType", "menuItemBasicSubjectInput", "menuItemBasicTechnicalType",
			"menuItemBasicTechnicalInput", "menuItemBasicNation", "menuItemManagerCompany", "menuItemManagerEmployeeNew",
			"menuItemManagerEmployeeInput", "menuItemManagerEmployeeQuery", "menuItemManagerDepartment", "menuItemManagerPosition",
			"menuItemManagerPositionRoleInput", "menuItemManagerPositionRolePowerInput", "menuItemTruckTruckNew", "menuItemTruckTruckInput",
			"menuItemTruckTruckQuery", "menuItemTruckTruckTypeInput", "menuItemTruckTruckMarkInput", "menuItemTruckStatusInput",
			"menuItemTruckTeamInput", "menuItemInsuranceCompany", "menuItemInsurance", "menuItemTruckDriverNew",
			"menuItemTruckDriverInput", "menuItemTruckDriverQuery", "menuItemTruckDriverCardType", "menuItemTruckDriverBusinessLine",
			"menuItemTruckDriverCostCondition", "menuItemTruckDriverCredit", "menuItemTruckDriverAccident", "menuItemTruckDriverAccidentDutyInput",
			"menuItemTruckRepairItemNew", "menuItemTruckRepairItemInput", "menuItemTruckRepairItemQuery", "menuItemTruckUseNew",
			"menuItemTruckUseInput", "menuItemTruckUseQuery", "menuItemTruckGasItemNew", "menuItemTruckGasItemInput",
			"menuItemTruckGasItemQuery", "menuItemTruckCostItemNew", "menuItemTruckCostItemInput", "menuItemTruckCostItemQuery",
			"menuItemTruckCostItemQueryGroup", "menuItemSystemBackup", "menuItemSystemRestore", "menuItemSystemInitial"
		};

		/// <summary>
		/// 子窗体打开时，主窗体的顶层菜单不可用
		/// </summary>
		/// <param name="iParent">主窗体（子窗体的 MdiParent）</param>
		/// <param name="iAssist">当前操作员的辅助信息</param>
		public static void UnableMenu(Form iParent, Assist iAssist)
		{
			SetTopMenu(iParent, false);
		}

		/// <summary>
		/// 子窗体关闭时，主窗体的顶层菜单恢复可用
		/// </summary>
		public static void EnableMenu(Form iParent, Assist iAssist)
		{
			SetTopMenu(iParent, true);
		}

		private static void SetTopMenu(Form iParent, bool iEnabled)
		{
			// 对话框没有 MdiParent，也没有主菜单，不用处理
			if(iParent == null || iParent.Menu == null)
				return;
			// Only the top-level items change; their submenus keep their own Enabled state but
			// cannot be opened while the parent item is disabled.
			foreach(MenuItem menuItem in iParent.Menu.MenuItems)
				menuItem.Enabled = iEnabled;
		}

		/// <summary>
		/// 按角色权限设置主窗体菜单项是否可用
		/// </summary>
		/// <param name="iMain">主窗体</param>
		/// <param name="iPowers">角色的 60 个权限（Roles 表第 3 到 62 列）；为空或不足 60 个时菜单不变</param>
		public static void SetPowers(Form iMain, bool[] iPowers)
		{
			// Fewer flags than names would make iPowers[i] throw in the loop, so the whole update
			// is skipped instead; flags beyond the last name are ignored.
			if(iPowers == null || iPowers.Length < PowerMenuNames.Length)
				return;
			MenuItem[] menuItems = GetPowerMenus(iMain);
			for(int i = 0; i < menuItems.Length; i++)
			{
				// A name with no matching field leaves a null slot, and that menu item keeps
				// whatever Enabled state it had.
				if(menuItems[i] != null)
					menuItems[i].Enabled = iPowers[i];
			}
		}

		/// <summary>
		/// 取得与权限对应的 60 个主窗体菜单项，次序同 PowerMenuNames；找不到的菜单项为 null
		/// </summary>
		public static MenuItem[] GetPowerMenus(Form iMain)
		{
			MenuItem[] menuItems = new MenuItem[PowerMenuNames.Length];
			for(int i = 0; i < PowerMenuNames.Length; i++)
			{
				// 菜单项是主窗体的私有字段，按名字取得
				FieldInfo field = iMain.GetType().GetField(PowerMenuNames[i], BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if(field != null)
					menuItems[i] = field.GetValue(iMain) as MenuItem;
			}
			// The array has exactly one slot per entry of PowerMenuNames, so index i means the
			// same permission here and in SetPowers.
			return menuItems;
		}
	}
}
