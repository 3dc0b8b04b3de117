// SKELETON: to be written for real (issue 3).
using System;

namespace DALVITRO.Easymenu
{
	public partial class EmEditView
	{
		public void Initialize(EmDocument doc) { document = doc; EmDrawArea.CreateImageList(); editArea.Initialize(doc); }
		private void btnDistributeLeft_Click(object sender, EventArgs e) { }
		private void btnDistributeCenter_Click(object sender, EventArgs e) { }
		private void btnDistributeRight_Click(object sender, EventArgs e) { }
		private void btnDistributeHorizontalSpacing_Click(object sender, EventArgs e) { }
		private void btnDistributeTop_Click(object sender, EventArgs e) { }
		private void btnDistributeMiddle_Click(object sender, EventArgs e) { }
		private void btnDistributeBottom_Click(object sender, EventArgs e) { }
		private void btnDistributeVerticalSpacing_Click(object sender, EventArgs e) { }
	}
}
