/*
 * Names one canvas part by object ID plus type; EmEditArea matches both when selecting by it.
 */
using System;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for DisplayID.
	/// </summary>
	public struct DisplayID
	{
		#region Member Variables
		public int ObjectID;
		public SelectionType Type;
		#endregion

		public DisplayID(int objectId, SelectionType type)
		{
			ObjectID = objectId;
			Type = type;
		}
	}
}
