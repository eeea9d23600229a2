// 替代品（stand-in）：System.Management（WMI）中 001/src/Registers.cs 用到的部分。
// Mono 的 System.Management 会抛出 NotImplementedException；这里从 Linux 的 /sys 与 /proc 读取本机自己的标识：
//   Win32_BaseBoard.Product     ← /sys/class/dmi/id/board_name
//   Win32_Processor.ProcessorID ← /proc/cpuinfo（x86：vendor_id/cpu family/model/stepping；
//                                  Arm：CPU implementer/variant/part/revision，或 midr_el1）
//   Win32_DiskDrive.PNPDeviceID ← /sys/block 中第一块真实磁盘的 vendor/model/wwid/serial
// 读不到的值为 null（Registers 会捕获）。这里不生成、不保存、也不计算任何注册码。
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementClass
	{
		private string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			List<ManagementObject> list = new List<ManagementObject>();
			// Real WMI returns every instance with all its properties and throws
			// ManagementException for an unknown class. This stub returns one object with a single
			// property for these three names, and an empty collection for any other name.
			if (path == "Win32_BaseBoard")
				list.Add(new ManagementObject("Product", ReadText("/sys/class/dmi/id/board_name")));
			else if (path == "Win32_Processor")
				list.Add(new ManagementObject("ProcessorID", GetProcessorId()));
			else if (path == "Win32_DiskDrive")
				list.Add(new ManagementObject("PNPDeviceID", GetDiskId()));
			return new ManagementObjectCollection(list);
		}

		private static string ReadText(string file)
		{
			try
			{
				string s = File.ReadAllText(file).Trim();
				return s == "" ? null : s;
			}
			catch
			{
				return null;
			}
		}

		// /proc/cpuinfo 中第一个处理器的各项
		private static string GetProcessorId()
		{
			Dictionary<string, string> cpu = new Dictionary<string, string>();
			try
			{
				foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
				{
					if (line.Trim() == "" && cpu.Count > 0)
						break;
					int i = line.IndexOf(':');
					if (i > 0 && !cpu.ContainsKey(line.Substring(0, i).Trim()))
						cpu.Add(line.Substring(0, i).Trim(), line.Substring(i + 1).Trim());
				}
			}
			catch
			{
			}
			string[] keys = cpu.ContainsKey("vendor_id")
				? new string[] { "vendor_id", "cpu family", "model", "stepping" }
				: new string[] { "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
			List<string> parts = new List<string>();
			foreach (string key in keys)
				if (cpu.ContainsKey(key))
					parts.Add(cpu[key]);
			if (parts.Count == keys.Length)
				return string.Join("-", parts.ToArray());
			return ReadText("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
		}

		// 第一块真实磁盘（跳过 loop、ram、zram、dm-）
		private static string GetDiskId()
		{
			try
			{
				string[] disks = Directory.GetFileSystemEntries("/sys/block");
				Array.Sort(disks, StringComparer.Ordinal);
				foreach (string disk in disks)
				{
					string name = Path.GetFileName(disk);
					if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram") || name.StartsWith("dm-")
						|| !Directory.Exists(Path.Combine(disk, "device")))
						continue;
					List<string> parts = new List<string>();
					foreach (string file in new string[] { "device/vendor", "device/model", "wwid", "device/wwid", "serial", "device/serial" })
					{
						string s = ReadText(Path.Combine(disk, file));
						if (s != null)
							parts.Add(s);
					}
					return parts.Count == 0 ? null : string.Join("\\", parts.ToArray());
				}
			}
			catch
			{
			}
			return null;
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private List<ManagementObject> objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			this.objects = objects;
		}

		public IEnumerator GetEnumerator()
		{
			return objects.GetEnumerator();
		}
	}

	public class ManagementObject
	{
		private PropertyDataCollection properties = new PropertyDataCollection();

		internal ManagementObject(string name, object value)
		{
			properties.Add(name, value);
		}

		public PropertyDataCollection Properties
		{
			get { return properties; }
		}
	}

	public class PropertyDataCollection
	{
		private Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>();

		internal void Add(string name, object value)
		{
			items[name] = new PropertyData(value);
		}

		/// <summary>
		/// An unknown property name throws KeyNotFoundException here, where the real collection
		/// throws ManagementException.
		/// </summary>
		public PropertyData this[string name]
		{
			get { return items[name]; }
		}
	}

	public class PropertyData
	{
		private object value;

		internal PropertyData(object value)
		{
			this.value = value;
		}

		public object Value
		{
			get { return value; }
		}
	}
}
