using System.Drawing.Drawing2D;

using System.Timers;

namespace Drarevex.specialcharts
{
	/// <summary>
	/// 3차원적 공간 표현을 하기 위해 만들어진 포인터 구조체
	/// </summary>
	public struct Point3D
	{
		/// <summary>
		/// Being a struct, a Point3D is copied on assignment, and default(Point3D) is the origin
		/// (0, 0, 0).
		/// </summary>
		public Point3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public double x;

		public double y;

		public double z;
	}//end of Point3D struct
}//end of namespace Special Charts
