/*
 * Gives every test its own copy of the client's database in a new temporary folder and makes that
 * folder's bin\Debug the current directory, so the program's relative data paths resolve into the
 * copy. The constructor finds the client project by walking up from the test binaries, copies the
 * database and the CrystalReport, Files and Images folders, then switches the directory; Dispose
 * restores the old directory and deletes the copy. The assembly attribute turns off parallel test
 * runs because the current directory belongs to the whole process.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 每个测试一份 Data\Truck.mdb 副本，放在临时目录中；当前目录设为其下的 bin\Debug，
	/// 与程序运行时的布局相同（代码先找 Data\...，再找 ..\..\Data\...）。
	/// CrystalReport、Files、Images 目录一并复制。
	/// </summary>
	public sealed class TestDatabase : IDisposable
	{
		public readonly string Root;
		public readonly string DatabasePath;
		private readonly string oldDirectory;

		public TestDatabase()
		{
			string client = FindClientFolder();
			// A new GUID in the folder name keeps each test's copy apart from the others and from
			// earlier runs.
			Root = Path.Combine(Path.GetTempPath(), "truck-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "Data"));
			Directory.CreateDirectory(Path.Combine(Root, "bin", "Debug"));
			DatabasePath = Path.Combine(Root, "Data", "Truck.mdb");
			File.Copy(Path.Combine(client, "Data", "Truck.mdb"), DatabasePath);
			foreach (string folder in new string[] { "CrystalReport", "Files", "Images" })
				CopyFolder(Path.Combine(client, folder), Path.Combine(Root, folder));
			oldDirectory = Directory.GetCurrentDirectory();
			// The directory is changed only after all copies succeed, so a failed copy leaves the
			// current directory unchanged.
			Directory.SetCurrentDirectory(Path.Combine(Root, "bin", "Debug"));
		}

		/// <summary>数据层直接使用的连接字符串（与 ModuleConfig 给出的形式相同）。</summary>
		public string ConnectionString
		{
			get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath; }
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(oldDirectory);
			// The folder is deleted only after the directory is switched back out of it; an
			// IOException, such as a file still held open, leaves the folder behind rather than
			// failing the test.
			try { Directory.Delete(Root, true); } catch (IOException) { }
		}

		/// <summary>
		/// Walks upwards from the test binaries' base directory until a folder holds
		/// Bralatia.Truck.Client\Data\Truck.mdb, and throws if the root is reached without one.
		/// </summary>
		private static string FindClientFolder()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null)
			{
				string client = Path.Combine(dir.FullName, "Bralatia.Truck.Client");
				if (File.Exists(Path.Combine(client, "Data", "Truck.mdb")))
					return client;
				dir = dir.Parent;
			}
			throw new FileNotFoundException("Bralatia.Truck.Client/Data/Truck.mdb");
		}

		/// <summary>
		/// Copies a tree recursively; a missing source folder is skipped, and the target must not
		/// contain the files yet, since File.Copy does not overwrite.
		/// </summary>
		private static void CopyFolder(string source, string target)
		{
			if (!Directory.Exists(source))
				return;
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
			foreach (string sub in Directory.GetDirectories(source))
				CopyFolder(sub, Path.Combine(target, Path.GetFileName(sub)));
		}
	}
}
