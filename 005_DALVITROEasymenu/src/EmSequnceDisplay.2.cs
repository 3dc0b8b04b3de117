// SKELETON: to be written for real (issue 3).
namespace DALVITRO.Easymenu
{
	public partial class EmSequnceDisplay
	{
		private void RecalculateConnectionsRoute() { }
	}
}
