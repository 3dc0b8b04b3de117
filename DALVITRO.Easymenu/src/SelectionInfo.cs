/*
 * Records one selectable canvas part: its object ID, its selection type and its rectangle; an
 * ObjectID equal to InvalidObjectID marks "no selection".
 */
using System;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for SelectionInfo.
	/// </summary>
	public struct SelectionInfo
	{
		// Parameters
		public static readonly int InvalidObjectID = -1;
		//member variables
		public int ObjectID;
		public Rectangle Rect; //for checking overlap when having multiple selection
		public SelectionType Type;
		
		public SelectionInfo(Rectangle rect, int objId, SelectionType selType) 
		{ 		
			Rect = rect;
			ObjectID = objId;
			Type = selType;			
		}
	}
}
