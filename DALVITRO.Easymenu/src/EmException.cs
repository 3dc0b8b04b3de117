namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmException.
	/// </summary>
	public class EmException
	{
		public EmException()
		{
		}
	}
}
