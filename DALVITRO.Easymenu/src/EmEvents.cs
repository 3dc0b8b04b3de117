/*
 * Event argument classes that carry their data as public fields set by their constructors: which
 * view to update, a selected object's display identifier with four directional neighbour strings,
 * and a changed selection's button and type.
 */
using System;

namespace DALVITRO.Easymenu
{
	public class EmUpdateEventArgs: System.EventArgs
	{
		/// <summary>
		/// Defaults to None, though the only constructor always overwrites it.
		/// </summary>
		public ViewID ViewId = ViewID.None;
		public EmUpdateEventArgs(ViewID id)
		{
			ViewId = id;
		}
	}

	public class EmDisplayIDEventArgs: System.EventArgs
	{
		public int ObjectID;
		public string DisplayID;
		public string Up;
		public string Down;
		public string Left;
		public string Right;

		public SelectionType Type;

		public bool UpdateCombo;

		public EmDisplayIDEventArgs(int objectId, SelectionType type, string displayId, string up, string down, string left, string right, bool updateCombo)
		{
			ObjectID = objectId;
			Type = type;
			DisplayID = displayId;
			Up = up;
			Down = down;
			Left = left;
			Right = right;
			UpdateCombo = updateCombo;
		}
	}

	public class EmSelectionChangedEventArgs: System.EventArgs
	{
		public int ButtonID;

		public SelectionType Type;

		public EmSelectionChangedEventArgs(int buttonId, SelectionType type)
		{
			ButtonID = buttonId;
			Type = type;
		}
	}
}
