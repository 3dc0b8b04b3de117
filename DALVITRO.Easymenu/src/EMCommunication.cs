/*
 * Empty class with only a default constructor; it holds no state.
 */
namespace DALVITRO.Easymenu
{
	public class EmCommunication
	{
		public EmCommunication()
		{
		}
	}
}
