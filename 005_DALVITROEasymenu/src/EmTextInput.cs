// SKELETON: to be written for real (issue 3).
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmTextInput : Form
	{
		public EmTextInput(EmDocument document) { }
	}
}
