// SKELETON: to be written for real (issue 3).
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmSplash : Form
	{
		public int PushedButton;
		public EmSplash(EmDocument document) { }
	}
}
