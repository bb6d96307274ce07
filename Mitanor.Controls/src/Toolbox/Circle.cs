using System;
using System.Collections;
using System.Drawing;
namespace Mitanor.Controls.Toolbox
{
	/// <summary>
	/// Static helper only; the private constructor prevents instances.
	/// </summary>
	public class Circle
	{
		#region Constructors and destructors
		private Circle()
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Retourne une collection de points contenue dans 2 demi-cercles 
		/// </summary>
		/// <param name="size"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static ArrayList ComputeCirclePoints(Size size, int offset)
		{
			// Radius uses the smaller side minus offset; an offset at or beyond half that side
			// gives a radius of zero or less, and the list is then empty.
			int xCenter = size.Width/2;
			int yCenter = size.Height/2;
			int radius;
			if(size.Width > size.Height)
				radius = size.Height/2 - offset;
			else
				radius = size.Width/2 - offset;
			ArrayList pointsList		= new ArrayList();
			int x;
			int y;
			int r2 = radius*radius;
			// Starting at 1 leaves out the vertical centre column (x = 0), and only x is stepped,
			// so steep parts of the arc near x = radius have gaps in y.
			for(x = 1; x <= radius; x++) 
			{
				CirclePoints points		= new CirclePoints();
				// Rounded to the nearest pixel: radius 5 and x 3 give sqrt(16) + 0.5, truncated to
				// 4.
				y						= (int) (Math.Sqrt(r2 - x*x) + 0.5);
				// right half
				points.P1				= new Point(xCenter + x, yCenter + y); // bas droite
				points.P2				= new Point(xCenter + x, yCenter - y); // haut droite
				// left half
				points.P3				= new Point(xCenter - x, yCenter + y); // bas gauche
				points.P4				= new Point(xCenter - x, yCenter - y); // haut gauche
				pointsList.Add(points);
			}
			return pointsList;
		}
		#endregion
	}
}
