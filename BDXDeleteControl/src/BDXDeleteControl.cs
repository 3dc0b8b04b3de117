// SKELETON: to be written for real (issue 2).
using System.Windows.Forms;

namespace BDXDeleteControl
{
	public class BDXDeleteControl : UserControl
	{
		public string Server { set { } }
		public int ServerPort { set { } }
		public string UserName { set { } }
		public string Passwd { set { } }
		public string AppVersion { set { } }
		public void SetListBox(bool cf) { }
	}

	public class Form1 : Form
	{
		public void SetModelNumber(string s) { }
		public void SetFirmwareVersion(string s) { }
		public void SetRem(long l) { }
		public void SetTemplateSize(long[] l) { }
		public void SetServer(string s) { }
		public void SetServerPort(int i) { }
		public void SetUserName(string s) { }
		public void SetPasswd(string s) { }
	}

	public class Form3 : Form
	{
		public BDXDeleteControl bdxDeleteControl1 = new BDXDeleteControl();
	}
}
