/*
 * Lets tests drive Windows Forms code that shows message boxes and modal dialogs without anyone
 * there to click. A 30 ms UI timer keeps ticking inside every modal loop. On each tick it records
 * each new modal form once, passes non-message forms to OnDialog, and then closes them or sets the
 * configured DialogResult on message boxes. Forms that do not close within 10 seconds are hidden
 * and reported when the driver is disposed. Static helpers press toolbar buttons, read private
 * fields and call private methods through reflection, and they also send window close requests
 * straight to X.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 测试中驱动窗体：自动回答消息框和模态对话框（记录其文字或类型），按工具条按钮，调用私有方法。
	/// 在 using 块中使用：using (var driver = new FormDriver()) { ... }。
	/// </summary>
	public sealed class FormDriver : IDisposable
	{
		/// <summary>消息框的回答（OK/Yes 类的按钮用 OK 或 Yes 都可以，按钮中没有的回答换成第一个按钮）。</summary>
		public DialogResult Answer = DialogResult.OK;
		/// <summary>依次出现的消息框文字。</summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>依次打开的其他模态窗体。</summary>
		public readonly List<Form> Dialogs = new List<Form>();
		/// <summary>模态窗体打开时调用（例如在选择窗体中选一行）；之后窗体被关闭。</summary>
		public Action<Form> OnDialog;

		//回答以后过了 10 秒还开着的模态窗体的标题：测试在 Dispose 时因此失败，而不是一直等待
		private readonly List<string> unanswered = new List<string>();
		//已回答、还开着的模态窗体和第一次回答的时间
		private readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
		/// <summary>
		/// Forms whose OnDialog handler is still running. A handler can start another modal loop in
		/// which the timer ticks again; these forms are skipped so they are not closed or handled
		/// twice.
		/// </summary>
		private readonly List<Form> inDialog = new List<Form>();
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so it also fires inside the message loop
		/// of a ShowDialog or MessageBox call.
		/// </summary>
		private readonly Timer timer = new Timer();
		/// <summary>
		/// Reads the text of a message box from a private field of the platform's internal message
		/// box form.
		/// </summary>
		private static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
			.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

		public FormDriver()
		{
			timer.Interval = 30;
			timer.Tick += new EventHandler(Tick);
			timer.Start();
		}

		private void Tick(object sender, EventArgs e)
		{
			// Drops forms that have closed or are no longer modal, working on a copy so the
			// dictionary can be changed during the loop.
			foreach (Form f in new List<Form>(answered.Keys))
				if (!f.Visible || !f.Modal)
					answered.Remove(f);
			// Copies OpenForms because closing forms inside the loop changes that collection.
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (!f.Visible || !f.Modal || inDialog.Contains(f))
					continue;
				bool isMessageBox = f.GetType().Name == "MessageBoxForm";
				DateTime first;
				if (!answered.TryGetValue(f, out first))
				{
					// Remembers when a form was first seen, so its text or OnDialog call is
					// recorded only once although it is closed again on later ticks.
					answered[f] = DateTime.Now;
					if (isMessageBox)
						Messages.Add((string)messageText.GetValue(f));
					else
					{
						Dialogs.Add(f);
						inDialog.Add(f);
						try
						{
							if (OnDialog != null)
								OnDialog(f);
						}
						finally { inDialog.Remove(f); }
					}
				}
				else if (DateTime.Now - first > TimeSpan.FromSeconds(10))
				{
					// 回答了也关不掉的窗体：记下标题，隐藏它以结束其模态循环
					unanswered.Add(f.Text);
					f.Hide();
					continue;
				}
				// Mono 的窗体在禁用时或另一个模态窗体活动时不理会 Close，所以每次都再关一次
				if (isMessageBox)
					f.DialogResult = Answer;
				else
					f.Close();
			}
		}

		/// <summary>最后一个消息框的文字；没有时为 ""。</summary>
		public string LastMessage
		{
			get { return Messages.Count == 0 ? "" : Messages[Messages.Count - 1]; }
		}

		/// <summary>种子数据中的操作员 admin（公司 0001，全部权限），即登录后 assist 的内容。</summary>
		public static Bralatia.Truck.Business.Assist Admin()
		{
			Bralatia.Truck.Business.Assist assist = new Bralatia.Truck.Business.Assist();
			assist.CompanyId = "0001";
			assist.EmployeeId = "admin";
			// Enables every entry of Powers, so every power-controlled menu item is available.
			for (int i = 0; i < assist.Powers.Length; i++)
				assist.Powers[i] = true;
			return assist;
		}

		/// <summary>显示主窗体（与登录后相同），子窗体以它为 MdiParent 打开。</summary>
		public static Bralatia.Truck.Client.frmMain Main(Bralatia.Truck.Business.Assist iAssist)
		{
			Bralatia.Truck.Client.frmMain main = new Bralatia.Truck.Client.frmMain(iAssist);
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>结束当前的消息循环（Application.Run 返回），即使它的主窗体已经释放、收不到退出消息。</summary>
		public static void QuitLoop()
		{
			// A new form supplies a handle to post to; XplatUI is internal, so its PostMessage is
			// reached by reflection.
			Form stand = new Form();
			Assembly forms = typeof(Form).Assembly;
			forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { stand.Handle, Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), 0x12), IntPtr.Zero, IntPtr.Zero });
		}

		/// <summary>按窗体标题栏上的关闭按钮：像窗口管理器那样给窗体的 X 窗口发 WM_DELETE_WINDOW 消息。</summary>
		public static void CloseBox(Form iForm)
		{
			// Opens a separate display connection for this one event and closes it after sending.
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			XClientMessageEvent e = new XClientMessageEvent();
			e.type = 33;
			e.window = iForm.Handle;
			e.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
			e.format = 32;
			// The first data word carries the WM_DELETE_WINDOW atom, and message_type is the
			// WM_PROTOCOLS atom, which is how a close request reaches the window.
			e.data0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
			XSendEvent(display, iForm.Handle, false, IntPtr.Zero, ref e);
			XCloseDisplay(display);
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct XClientMessageEvent
		{
			public int type;
			public IntPtr serial;
			public bool send_event;
			public IntPtr display;
			public IntPtr window;
			public IntPtr message_type;
			public int format;
			public IntPtr data0, data1, data2, data3, data4;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
			public IntPtr[] pad;
		}

		[DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr iName);
		[DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr iDisplay, string iName, bool iOnlyIfExists);
		[DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr iDisplay, IntPtr iWindow, bool iPropagate, IntPtr iMask, ref XClientMessageEvent iEvent);
		[DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr iDisplay);

		/// <summary>像主窗体的菜单那样打开子窗体：显示它（执行其 Load）。</summary>
		public static T Open<T>(T iForm) where T : Form
		{
			iForm.Show();
			Application.DoEvents();
			return iForm;
		}

		/// <summary>按下窗体的工具条 tb 上第 iIndex 个按钮（与用户点击相同，触发 ButtonClick）。</summary>
		public static void Press(Form iForm, int iIndex)
		{
			ToolBar tb = (ToolBar)Field(iForm, "tb");
			// OnButtonClick is protected, so it is invoked by reflection; it raises ButtonClick as
			// a real click would. An index outside the button list throws.
			typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tb, new object[] { new ToolBarButtonClickEventArgs(tb.Buttons[iIndex]) });
			Application.DoEvents();
		}

		/// <summary>窗体（含基类）的字段。</summary>
		public static object Field(object iObject, string iName)
		{
			// Walks up the base types because DeclaredOnly returns only the members declared on
			// each type itself, so a private field of a base form is found only on that base type.
			for (Type t = iObject.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(iName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (f != null)
					return f.GetValue(iObject);
			}
			throw new MissingFieldException(iObject.GetType().Name, iName);
		}

		/// <summary>调用窗体（含基类）的私有方法，例如事件处理过程。</summary>
		public static object Call(object iObject, string iName, params object[] iArgs)
		{
			for (Type t = iObject.GetType(); t != null; t = t.BaseType)
			{
				// Takes the first method with this name, starting from the most derived type; if
				// one type declares several overloads, GetMethod throws AmbiguousMatchException.
				MethodInfo m = t.GetMethod(iName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				if (m != null)
				{
					try { return m.Invoke(iObject, iArgs); }
					catch (TargetInvocationException e) { throw e.InnerException; }
				}
			}
			throw new MissingMethodException(iObject.GetType().Name, iName);
		}

		/// <summary>停止应答，并释放测试打开的全部窗体（释放不引发关闭事件，主窗体不再询问是否退出）。</summary>
		public void Dispose()
		{
			// The timer is stopped first so that no tick answers or closes anything while the
			// forms are being disposed.
			timer.Stop();
			timer.Dispose();
			foreach (Form f in new ArrayList(Application.OpenForms))
				f.Dispose();
			// The check comes after the forms are disposed, so the failure is reported only once
			// the cleanup has finished.
			if (unanswered.Count > 0)
				throw new InvalidOperationException("模态窗体回答以后没有关闭：" + string.Join("、", unanswered.ToArray()));
		}
	}
}
