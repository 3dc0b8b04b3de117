// Routing of the gathered links into g_Connections and g_InitiallyOverlappingConnections.
using System.Collections;

namespace DALVITRO.Easymenu
{
	public partial class EmSequnceDisplay
	{
		//-----------------------------------------------------------------
		private void RecalculateConnectionsRoute()
		{
			// Links are routed shortest first, so neighbours get straight lines and longer links
			// go round them. A link whose gathered route already overlaps a routed line, or that
			// cannot be freed within MaxProcessingLoopsCount detours, is drawn as labelled stubs.
			ArrayList pending = (ArrayList)g_OriginalConnections.Clone();
			Line2D line, stub, test, jog1, jog2, best = new Line2D(), fixedLine = new Line2D(), hit = new Line2D();
			Point2D p1 = new Point2D(), p2 = new Point2D();
			bool bp1Internal = false, bp2Internal = false;

			while (pending.Count > 0)
			{
				int m = 0;
				for (int a=1; a<pending.Count; a++)
				{
					Connection A = (Connection)pending[a], M = (Connection)pending[m];
					if (Distance((Point2D)A.Route.Pts[0], (Point2D)A.Route.Pts[3]) < Distance((Point2D)M.Route.Pts[0], (Point2D)M.Route.Pts[3])) m = a;
				}
				Connection Conn = ((Connection)pending[m]).Clone();
				pending.RemoveAt(m);
				ArrayList Pts = Conn.Route.Pts;

				for (int r=0; r<3 && !Conn.bInitiallyOverlapping; r++)
				{
					line.P1 = (Point2D)Pts[r];
					line.P2 = (Point2D)Pts[r+1];
					Conn.bInitiallyOverlapping = IsOverlappingAnyLine(line, ref fixedLine, MinLineSeparationDistance);
				}
				if (Conn.bInitiallyOverlapping)
				{
					g_InitiallyOverlappingConnections.Add(Conn);
					continue;
				}

				// A slanted middle becomes three segments turning at the middle x or the middle y.
				// A stub pointing away from the other end counts against a first turn along its
				// own axis, since the route would run back over it; a tie follows the source stub.
				Point2D s0 = (Point2D)Pts[0], s = (Point2D)Pts[1], d = (Point2D)Pts[2], d0 = (Point2D)Pts[3];
				// Both stubs pointing away from the other button (a wrap-around link) would run back
				// across both buttons: labelled stubs instead.
				if (((s.x - s0.x) * (d0.x - s0.x) + (s.y - s0.y) * (d0.y - s0.y) < 0)&&((d.x - d0.x) * (s0.x - d0.x) + (d.y - d0.y) * (s0.y - d0.y) < 0))
				{
					g_InitiallyOverlappingConnections.Add(Conn);
					continue;
				}
				if ((s.x != d.x)&&(s.y != d.y))
				{
					int hvh = (((s.x - s0.x) * (d.x - s.x) < 0) ? 1 : 0) + (((d.x - d0.x) * (s.x - d.x) < 0) ? 1 : 0);
					int vhv = (((s.y - s0.y) * (d.y - s.y) < 0) ? 1 : 0) + (((d.y - d0.y) * (s.y - d.y) < 0) ? 1 : 0);
					Point2D c1 = s, c2 = d;
					if ((hvh < vhv)||(hvh == vhv)&&(s.y == s0.y)) c1.x = c2.x = (s.x + d.x) / 2;
					else c1.y = c2.y = (s.y + d.y) / 2;
					Pts.Insert(2, c2);
					Pts.Insert(2, c1);
				}

				// Each middle segment that overlaps a routed line has its overlapping part moved
				// sideways to the nearest free place, joined back by two short cross segments.
				int loops = 0;
				for (int i=1; (i<Pts.Count-2)&&(loops<MaxProcessingLoopsCount); i++)
				{
					line.P1 = (Point2D)Pts[i];
					line.P2 = (Point2D)Pts[i+1];
					if (!IsOverlappingAnyLine(line, ref fixedLine, MinLineSeparationDistance)) continue;
					loops++;

					GetOverlapIntersectionPoints(line, fixedLine, ref p1, ref bp1Internal, ref p2, ref bp2Internal, MinLineSeparationDistance);
					if (Distance(line.P1, p1) > Distance(line.P1, p2))
					{
						Point2D t = p1; p1 = p2; p2 = t;
						bool b = bp1Internal; bp1Internal = bp2Internal; bp2Internal = b;
					}

					// A part that reaches a stub end across the stub may only move the way the
					// stub points, otherwise the route would run back into the button.
					SEARCH_PREFERENCES pref = SEARCH_PREFERENCES.NONE;
					for (int k=0; k<2; k++)
					{
						stub.P1 = (Point2D)Pts[(k == 0) ? 0 : Pts.Count - 1];
						stub.P2 = (Point2D)Pts[(k == 0) ? 1 : Pts.Count - 2];
						if (((k == 0) ? bp1Internal && (i == 1) : bp2Internal && (i == Pts.Count - 3)) && IsPerpendicular(stub, line))
						{
							SEARCH_PREFERENCES p = (stub.P2.x - stub.P1.x + stub.P2.y - stub.P1.y > 0) ? SEARCH_PREFERENCES.FORWARD_ONLY : SEARCH_PREFERENCES.BACKWARD_ONLY;
							if ((pref != SEARCH_PREFERENCES.NONE)&&(pref != p)) loops = MaxProcessingLoopsCount;
							pref = p;
						}
					}

					int bestDistance = int.MaxValue;
					for (int dir=-1; dir<=1; dir+=2)
					{
						if ((dir < 0)&&(pref == SEARCH_PREFERENCES.FORWARD_ONLY)||(dir > 0)&&(pref == SEARCH_PREFERENCES.BACKWARD_ONLY)) continue;
						jog1.P1 = p1;
						jog2.P1 = p2;
						// Step out from the overlapped line until the moved part and both cross
						// segments are clear.
						for (int step=1; loops<MaxProcessingLoopsCount; step++, loops++)
						{
							test.P1 = p1;
							test.P2 = p2;
							if (IsHorizontal(line)) test.P1.y = test.P2.y = fixedLine.P1.y + dir * step * MinLineSeparationDistance;
							else test.P1.x = test.P2.x = fixedLine.P1.x + dir * step * MinLineSeparationDistance;
							jog1.P2 = test.P1;
							jog2.P2 = test.P2;
							if (IsOverlappingAnyLine(test, ref hit, MinLineSeparationDistance)||IsOverlappingAnyLine(jog1, ref hit, MinLineSeparationDistance)||IsOverlappingAnyLine(jog2, ref hit, MinLineSeparationDistance)) continue;
							if (Distance(p1, test.P1) < bestDistance)
							{
								best = test;
								bestDistance = Distance(p1, test.P1);
							}
							break;
						}
					}
					if (loops >= MaxProcessingLoopsCount) break;

					if (!bp2Internal) Pts.Insert(i + 1, p2);
					Pts.Insert(i + 1, best.P2);
					Pts.Insert(i + 1, best.P1);
					if (!bp1Internal) Pts.Insert(i + 1, p1);
					// The segments before i are clear already, so checking resumes at i.
					i--;
				}

				if (loops >= MaxProcessingLoopsCount)
				{
					g_InitiallyOverlappingConnections.Add(Conn);
					continue;
				}
				g_Connections.Add(Conn);
				RemoveUnnecessaryPoints();
			}
		}
	}
}
