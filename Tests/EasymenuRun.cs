/*
 * Starts Easymenu as Main does (Application.Run(new EmMainWindow())): the window is shown and
 * activated, and its first activation makes a new untitled template and shows the splash, which
 * the test's Dialogs answers (its accept button: a new template with the wizard). Activation needs
 * a window manager on the display (.ci/run starts openbox). Also reflection helpers for the
 * program's private handlers and fields.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DALVITRO.Easymenu;

// One program's windows at a time: Mono's drawing is not safe across test threads.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class EasymenuRun
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static EmMainWindow Start()
		{
			EmMainWindow window = new EmMainWindow();
			window.Show();
			window.Activate();
			Pump(() => !Field<bool>(window, "showFlashDlg") && Form.ActiveForm == window);
			return window;
		}

		// Starts the program and finishes the wizard with its defaults, pressing Next on each page.
		public static EmMainWindow StartEdit()
		{
			EmMainWindow window = Start();
			foreach (string page in new[] { "P0Next", "P1Next", "P2Next", "P3Next", "P4Next", "P5Finish" })
				Call(window.wizardView, page + "Button_Click", null, EventArgs.Empty);
			return window;
		}

		// Runs the message loop until done() holds; fails after the given time.
		public static void Pump(Func<bool> done, int seconds = 30)
		{
			DateTime until = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.Now > until)
					throw new TimeoutException("the program did not get there");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		static FieldInfo FindField(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
				if (type.GetField(name, Any) != null)
					return type.GetField(name, Any);
			throw new MissingFieldException(name);
		}

		public static T Field<T>(object o, string name) { return (T)FindField(o.GetType(), name).GetValue(o); }

		public static void SetField(object o, string name, object value) { FindField(o.GetType(), name).SetValue(o, value); }

		// Presses a button through its private click handler, e.g. Click(window, "fileNew_Click").
		public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

		// Calls a private method, e.g. a click handler: Call(window, "fileNew_Click", null, EventArgs.Empty).
		public static object Call(object o, string name, params object[] args)
		{
			for (Type type = o.GetType(); type != null; type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(Any | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args.Length)
						try { return m.Invoke(o, args); }
						catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			throw new MissingMethodException(name);
		}
	}
}
