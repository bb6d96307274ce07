/*
 * Holds the four mirrored points of one column of a circle outline, as filled by
 * Circle.ComputeCirclePoints: P1 and P2 on the right half, P3 and P4 on the left; all four start
 * at the origin.
 */
using System.Drawing;

namespace Mitanor.Controls.Toolbox
{
	public class CirclePoints
	{
		private Point p1;
		private Point p2;
		private Point p3;
		private Point p4;
		#region Properties
		public Point P1
		{
			get {return this.p1;}
			set {this.p1 = value;}
		}
		public Point P2
		{
			get {return this.p2;}
			set {this.p2 = value;}
		}
		public Point P3
		{
			get {return this.p3;}
			set {this.p3 = value;}
		}
		public Point P4
		{
			get {return this.p4;}
			set {this.p4 = value;}
		}
		#endregion
		#region Constructors and destructors
		public CirclePoints()
		{
			this.p1 = new Point();
			this.p2 = new Point();
			this.p3 = new Point();
			this.p4 = new Point();
		}
		#endregion
	}
}
