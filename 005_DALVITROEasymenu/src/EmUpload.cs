// SKELETON: to be written for real (issue 3).
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmUpload : Form
	{
		public EmUpload(string ipAddress) { }
	}
}
