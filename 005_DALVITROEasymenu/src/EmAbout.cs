// SKELETON: to be written for real (issue 3).
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmAbout : Form
	{
		public EmAbout(EmDocument document) { }
	}
}
