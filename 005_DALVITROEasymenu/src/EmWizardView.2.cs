// SKELETON: to be written for real (issue 3).
using System;

namespace DALVITRO.Easymenu
{
	public partial class EmWizardView
	{
		private void P3ApplyButton_Click(object sender, EventArgs e) { }
	}
}
