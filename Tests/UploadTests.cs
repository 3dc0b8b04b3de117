/*
 * A template saved and built by Easymenu (File > Save) goes from Tools > Maintenance >
 * Upload through the hosted upload control into a slot of the device stand-in, whose port the test
 * sets on the hosted control (the dialog uses 21); the TvType check refuses the other video type.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Saves the open template through the File &gt; Save handler, then runs the upload handler
	/// while the callback given to Dialogs accepts every other form and drives the hosted upload
	/// control of the upload form. The messages that Dialogs collects, together with the files left
	/// in the device's fifth template slot, show whether the device took the template.
	/// </summary>
	public class UploadTests
	{
		/// <summary>
		/// The plain model accepts the upload, while the model ending in ".E" refuses it with the
		/// TvType error and leaves the slot empty.
		/// </summary>
		[Theory]
		[InlineData("BD-X200", "Uploading succeeded.")]
		[InlineData("BD-X200.E", "ERR U20: Can not upload template data. TvType setting is missmatched.")]
		public void SavedTemplateUploadsIntoSlotOfDeviceOfItsVideoType(string model, string result)
		{
			using (Device device = new Device("--model " + model))
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				string folder = Path.Combine(device.Local("templates"), "Menu1");
				window.document.TemplateFolder = folder;
				EasymenuRun.SetField(window, "isCurrentTemplateNamed", true);
				EasymenuRun.Call(window, "fileSave_Click", null, EventArgs.Empty);
				// The build output is both the file given to the upload control and the list of
				// names the slot must hold afterwards.
				string template = Path.Combine(folder, "Build", "template.txt");
				Assert.True(File.Exists(Path.Combine(folder, "digest.bmp")));

				window.config.IPAddress = "127.0.0.1";
				// Clearing drops the messages from the save, so the comparison below sees only the
				// upload's two messages.
				dialogs.Messages.Clear();
				string server = null;
				dialogs.OnDialog = f =>
				{
					if (!(f is EmUpload))
					{
						f.AcceptButton.PerformClick();
						return;
					}
					// BeginInvoke queues the steps on the form's message loop, so they run once
					// the modal form is up; f.Close then ends the dialog and lets upload_Click
					// return.
					f.BeginInvoke((MethodInvoker)delegate
					{
						BDXUpLoadControl.BDXUpLoadControl control = EasymenuRun.Field<BDXUpLoadControl.BDXUpLoadControl>(f, "bdxUpLoadControl1");
						server = control.Server;
						control.ServerPort = device.Port;
						EasymenuRun.Field<OpenFileDialog>(control, "openFileDialog1").FileName = template;
						EasymenuRun.Call(control, "button2_Click", null, EventArgs.Empty);
						// Index 4 is the fifth entry, which is the slot read back below as "005".
						EasymenuRun.Field<ComboBox>(control, "comboBox1").SelectedIndex = 4;
						EasymenuRun.Call(control, "button3_Click", null, EventArgs.Empty);
						f.Close();
					});
				};
				EasymenuRun.Call(window, "upload_Click", null, EventArgs.Empty);
				Assert.Equal("127.0.0.1", server);
				Assert.Equal(new[] { "OK to upload?", result }, dialogs.Messages);
				string slot = device.At("template", "005");
				if (model.EndsWith("E"))
					Assert.Empty(Directory.GetFiles(slot));
				else
					Assert.Equal(Directory.GetFiles(Path.GetDirectoryName(template)).Select(Path.GetFileName).OrderBy(n => n), Directory.GetFiles(slot).Select(Path.GetFileName).OrderBy(n => n));
			}
		}
	}
}
