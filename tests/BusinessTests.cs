/*
 * Checks the business layer without any window: a login lookup by company, operator and password
 * hash, and the uniqueness and length of keys built by GetPrimaryKeyByDate.
 */
using System.Collections.Generic;
using System.Data;
using Bralatia.Truck.Business;
using Xunit;

namespace Bralatia.Truck.Tests
{
	public class BusinessTests
	{
		// 种子数据中的操作员 admin（公司 0001，密码 123456）用正确的密码能找到，用错误的密码找不到
		[Fact]
		public void OperatorLogin()
		{
			using (new TestDatabase())
			{
				Assist assist = new Assist();
				Employees employees = new Employees();
				// The password is hashed with GetHashPassword before the lookup, the same way the
				// stored hash is compared.
				DataSet right = employees.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("123456"));
				DataSet wrong = employees.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("654321"));
				Assert.Equal(1, right.Tables["Employees"].Rows.Count);
				Assert.Equal(0, wrong.Tables["Employees"].Rows.Count);
			}
		}

		// 连续生成的主键互不相同，且不超过 16 位
		[Fact]
		public void PrimaryKeysDifferAndFit()
		{
			Assist assist = new Assist();
			HashSet<string> keys = new HashSet<string>();
			for (int i = 0; i < 100; i++)
			{
				string key = assist.GetPrimaryKeyByDate();
				Assert.True(key.Length <= 16);
				// HashSet.Add returns false for a repeated key, so any duplicate among the 100
				// keys fails the test.
				Assert.True(keys.Add(key));
			}
		}
	}
}
