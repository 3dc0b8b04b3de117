/*
 * Holds an x and y offset; the undo overload of EmEditArea.MoveSelectionRelative takes a list of
 * them, one per selected entry, in selection order.
 */
namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for Displacement.
	/// </summary>
	public struct Displacement
	{
		/// <summary>
		/// Displacement width with respect to the position of an object.
		/// </summary>
		public int dx;
		
		/// <summary>
		/// Displacement height with respect to the position of an object.
		/// </summary>
		public int dy;


		public Displacement(int xdiff, int ydiff)
		{
			dx = xdiff;
			dy = ydiff;
		}
	}
}
