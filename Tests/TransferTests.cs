/*
 * Tests of the transfer jobs through the controls' own button handlers (called by reflection)
 * against the device stand-in stubs/bdx_device.py, which each test starts on a free port with its
 * own temporary root. The controls show modal dialogs; Dialogs answers them on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Tests.EasymenuRun;

namespace Tests
{
	// The device stand-in, run as a child process.
	class Device : IDisposable
	{
		/// <summary>
		/// Each device gets its own temporary root; Local makes a sibling folder named with
		/// "-local" appended, and Dispose removes both.
		/// </summary>
		public readonly string Root = Path.Combine(Path.GetTempPath(), "bdx-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;
		Process process;

		public Device(string options = "")
		{
			// Port 0 lets the system pick a free port; the listener is stopped right away so that
			// the child process can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test's base folder until a parent holds stubs/bdx_device.py;
			// trimming the trailing slash makes GetDirectoryName go up one level instead of only
			// dropping the slash.
			while (!File.Exists(Path.Combine(dir, "stubs", "bdx_device.py")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				$"\"{Path.Combine(dir, "stubs", "bdx_device.py")}\" --port {Port} --root \"{Root}\" {options}") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			// Both redirected streams are read and discarded, so the child is not blocked by a
			// full pipe.
			process.OutputDataReceived += delegate { };
			process.ErrorDataReceived += delegate { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			// Waits until the child accepts a connection: up to 101 tries, 100 ms apart, about ten
			// seconds in all; the 101st failure is rethrown.
			for (int i = 0; ; i++)
				try { new TcpClient("127.0.0.1", Port).Close(); break; }
				catch (SocketException) { if (i == 100) throw; Thread.Sleep(100); }
		}

		public string At(params string[] parts) { return Path.Combine(new[] { Root }.Concat(parts).ToArray()); }

		// A local folder of the test's own, removed with the device's root.
		public string Local(string name)
		{
			return Directory.CreateDirectory(Path.Combine(Root + "-local", name)).FullName;
		}

		public void Dispose()
		{
			// Kill comes first, so the child has stopped before its root is deleted.
			process.Kill();
			Directory.Delete(Root, true);
			if (Directory.Exists(Root + "-local"))
				Directory.Delete(Root + "-local", true);
		}
	}

	// Answers the modal dialogs that open on this thread: message boxes get Answer (Yes) and their
	// text is kept; other dialogs have their texts kept and go to OnDialog (default: their accept button).
	class Dialogs : IDisposable
	{
		/// <summary>
		/// Messages holds message box texts and Texts the texts of other dialogs, each in the order
		/// in which their dialogs were seen.
		/// </summary>
		public List<string> Messages = new List<string>(), Texts = new List<string>();
		public Action<Form> OnDialog = f => f.AcceptButton.PerformClick();
		public Func<string, DialogResult> Answer = text => DialogResult.Yes;
		/// <summary>
		/// The WinForms timer ticks on this thread's message loop, including a modal dialog's
		/// nested loop, so it fires while a test's Call is still inside that dialog.
		/// </summary>
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
		HashSet<Form> seen = new HashSet<Form>();

		public Dialogs()
		{
			timer.Tick += delegate
			{
				// seen.Add is false for a form already handled, so each modal form is answered
				// once however many ticks it stays open; ToArray copies the list because answering
				// can close or open forms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToArray())
				{
					// A form with a private msgbox_text field is taken as a message box; setting
					// DialogResult closes it with Answer's result.
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						Messages.Add((string)text.GetValue(f));
						f.DialogResult = Answer((string)text.GetValue(f));
						continue;
					}
					// Collects every control's Text, depth first, and then every list box item,
					// one per line.
					Texts.Add(string.Join("\n", All(f).Select(c => c.Text).Concat(All(f).OfType<ListBox>().SelectMany(l => l.Items.Cast<object>().Select(o => o.ToString())))));
					OnDialog(f);
				}
			};
			timer.Start();
		}

		static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

		/// <summary>
		/// After Dispose the timer stops, so later dialogs go unanswered.
		/// </summary>
		public void Dispose() { timer.Dispose(); }
	}

	public class TransferTests
	{

		/// <summary>
		/// Makes the parent folders, writes the text and returns the path, so that calls can be
		/// nested.
		/// </summary>
		static string Put(string path, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		// Picks the file in the control's own file dialog, then presses Upload.
		static void UploadEdl(Device device, string file, Dialogs dialogs)
		{
			BDXEDLControl.BDXEDLControl control = new BDXEDLControl.BDXEDLControl { Server = "127.0.0.1", ServerPort = device.Port, UserName = "bd-x200-user", Passwd = "any" };
			Field<OpenFileDialog>(control, "openFileDialog1").FileName = file;
			// The file dialog opened here is accepted by Dialogs with the preset name; Upload is
			// pressed only if the pick left button2 enabled, so a refused name records just the
			// error.
			Click(control, "button1_Click");
			if (Field<Button>(control, "button2").Enabled)
				Click(control, "button2_Click");
		}

		/// <summary>
		/// A job that has ended, well or badly, must leave none of these files in the device's
		/// status folder.
		/// </summary>
		static void AssertNoMarkers(Device device)
		{
			Assert.Empty(Directory.GetFiles(device.At("status")).Select(Path.GetFileName).Where(n => n == "log.in" || n.StartsWith("G") || n.EndsWith(".busy")));
		}

		[Fact]
		public void EdlTransferPutsX200EdlIntoEdlFolder()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				// The old file must be gone afterwards: the EDL folder ends up holding only
				// X200.edl.
				Put(device.At("EDL", "old.csv"), "old");
				UploadEdl(device, Put(Path.Combine(device.Local("edl"), "X200.edl"), "edl data"), dialogs);
				Assert.Equal(new[] { "OK to upload?", "Uploading succeeded." }, dialogs.Messages);
				Assert.Equal(new[] { "X200.edl" }, Directory.GetFiles(device.At("EDL")).Select(Path.GetFileName));
				Assert.Equal("edl data", File.ReadAllText(device.At("EDL", "X200.edl")));
				AssertNoMarkers(device);
			}
		}

		[Fact]
		public void EdlWithWrongNameIsRefused()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				UploadEdl(device, Put(Path.Combine(device.Local("edl"), "X300.edl"), "edl data"), dialogs);
				Assert.Equal(new[] { "ERR E1: Select X200.edl/csv" }, dialogs.Messages);
				Assert.Empty(Directory.GetFiles(device.At("EDL")));
			}
		}

		[Fact]
		public void DeviceWithoutFtpEnableIsRefused()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				// Without status/ftp.enable the device refuses after the user's Yes, so the error
				// follows the confirmation.
				File.Delete(device.At("status", "ftp.enable"));
				UploadEdl(device, Put(Path.Combine(device.Local("edl"), "X200.csv"), "csv data"), dialogs);
				Assert.Equal(new[] { "OK to upload?", "ERR C3: Server error." }, dialogs.Messages);
				Assert.Empty(Directory.GetFiles(device.At("EDL")));
				AssertNoMarkers(device);
			}
		}

		static BDXDownLoadControl.BDXDownLoadControl Downloader(Device device, string user, string folder)
		{
			return new BDXDownLoadControl.BDXDownLoadControl { Server = "127.0.0.1", ServerPort = device.Port, UserName = user, Passwd = "any", AppVersion = "1.0", DefaultSavingFolder = folder };
		}

		[Fact]
		public void DownloadCopiesSlotsIntoDatedFolder()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				Put(device.At("template", "002", "template.txt"), "slot 2");
				string local = device.Local("download");
				BDXDownLoadControl.BDXDownLoadControl control = Downloader(device, "bd-x200-user", local);
				// Index 1 is slot 002, whose template is the one put there above.
				Field<ListBox>(control, "listBox1").SetSelected(1, true);
				Click(control, "button2_Click");
				Assert.Equal(new[] { "OK to download?", "Downloading succeeded." }, dialogs.Messages);
				string dated = Assert.Single(Directory.GetDirectories(local));
				// The downloaded slots go into one new folder whose name ends in eight digits, a
				// hyphen and six digits.
				Assert.Matches(@"/\d{8}-\d{6}$", dated);
				Assert.Equal("slot 2", File.ReadAllText(Path.Combine(dated, "002", "template.txt")));
				AssertNoMarkers(device);
			}
		}

		[Fact]
		public void RefusedLoginIsReported()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				string local = device.Local("download");
				// A user name other than the one the device accepts makes the login fail, and no
				// folder is made.
				BDXDownLoadControl.BDXDownLoadControl control = Downloader(device, "someone-else", local);
				Field<ListBox>(control, "listBox1").SetSelected(0, true);
				Click(control, "button2_Click");
				Assert.Equal(new[] { "OK to download?", "ERR C1: Can not connect with BD-X." }, dialogs.Messages);
				Assert.Empty(Directory.GetDirectories(local));
			}
		}

		[Fact]
		public void InfoShowsModelVersionSpaceAndSlotSizes()
		{
			using (Device device = new Device("--model BD-X200.U"))
			using (Dialogs dialogs = new Dialogs())
			{
				Put(device.At("template", "002", "template.txt"), new string('x', 1234));
				Click(Downloader(device, "bd-x200-user", device.Local("download")), "button3_Click");
				string info = Assert.Single(dialogs.Texts);
				Assert.Contains("BD-X200.U", info);
				Assert.Contains("1.00", info);
				// (2^30 − 1234) × 0.9 − 500 = 966,366,031, rounded by Convert.ToInt64 and grouped
				// by N0 in the current culture.
				Assert.Contains(Convert.ToInt64(((1L << 30) - 1234) * 0.9 - 500).ToString("N0") + " bytes", info);
				// Slot 001 holds nothing and shows a dash; slot 002 shows its 1234-byte template.
				Assert.Contains("001 : -", info);
				Assert.Contains("002 : " + 1234.ToString("N0") + " bytes", info);
				AssertNoMarkers(device);
			}
		}

		[Fact]
		public void UploadPutsBuildFolderIntoSlot()
		{
			using (Device device = new Device())
			using (Dialogs dialogs = new Dialogs())
			{
				Put(device.At("template", "003", "old.bmp"), "old");
				string build = device.Local("Build");
				Put(Path.Combine(build, "spb.bmp"), "bitmap");
				// Eleven "Line,i" lines and then TvType,0, so TvType sits at index 11, as in the
				// template.txt that the save test checks.
				string template = Put(Path.Combine(build, "template.txt"), string.Concat(Enumerable.Range(1, 11).Select(i => "Line," + i + "\n")) + "TvType,0\n");
				BDXUpLoadControl.BDXUpLoadControl control = new BDXUpLoadControl.BDXUpLoadControl { Server = "127.0.0.1", ServerPort = device.Port, UserName = "bd-x200-user", Passwd = "any", AppVersion = "1.0" };
				Field<OpenFileDialog>(control, "openFileDialog1").FileName = template;
				Click(control, "button2_Click");
				// Index 2 is slot 003; its old.bmp is gone afterwards, leaving only the two Build
				// files.
				Field<ComboBox>(control, "comboBox1").SelectedIndex = 2;
				Click(control, "button3_Click");
				Assert.Equal(new[] { "OK to upload?", "Uploading succeeded." }, dialogs.Messages);
				Assert.Equal(new[] { "spb.bmp", "template.txt" }, Directory.GetFiles(device.At("template", "003")).Select(Path.GetFileName).OrderBy(n => n));
				Assert.Equal(File.ReadAllText(template), File.ReadAllText(device.At("template", "003", "template.txt")));
				AssertNoMarkers(device);
			}
		}

		[Fact]
		public void DeleteEmptiesChosenSlotsOfCfModel()
		{
			using (Device device = new Device("--cf"))
			using (Dialogs dialogs = new Dialogs())
			{
				foreach (string slot in new[] { "001", "002", "005" })
					Put(device.At("template", slot, "template.txt"), slot);
				int offered = 0;
				// BeginInvoke posts the work to the dialog's own message loop, so this tick
				// finishes before button1_Click shows its message boxes, which later ticks answer.
				dialogs.OnDialog = f => f.BeginInvoke((MethodInvoker)delegate
				{
					BDXDeleteControl.BDXDeleteControl control = ((BDXDeleteControl.Form3)f).bdxDeleteControl1;
					ListBox list = Field<ListBox>(control, "listBox1");
					offered = list.Items.Count;
					list.SetSelected(0, true);
					list.SetSelected(4, true);
					// Items 0 and 4 are slots 001 and 005 of the six offered; slot 002 keeps its
					// file.
					Click(control, "button1_Click");
					// Closing Form3 ends its modal loop, so button5_Click returns.
					f.Close();
				});
				Click(new BDXUpLoadControl.BDXUpLoadControl { Server = "127.0.0.1", ServerPort = device.Port, UserName = "bd-x200-user", Passwd = "any", AppVersion = "1.0" }, "button5_Click");
				Assert.Equal(6, offered);
				Assert.Equal(new[] { "OK to delete?", "Deleting succeeded." }, dialogs.Messages);
				Assert.Empty(Directory.GetFiles(device.At("template", "001")));
				Assert.Empty(Directory.GetFiles(device.At("template", "005")));
				Assert.True(File.Exists(device.At("template", "002", "template.txt")));
				AssertNoMarkers(device);
			}
		}
	}
}
