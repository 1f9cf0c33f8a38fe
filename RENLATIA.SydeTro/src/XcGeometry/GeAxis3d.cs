using PvLogiciels.dotNetProtector.Runtime;
using System;
using System.ComponentModel;
namespace RENLATIA.XcGeometry
{
	/// <summary>
	/// 3D空间轴
	/// </summary>
	[Serializable]
	[Description("3D空间轴")]
	public struct GeAxis3d
	{
		/// <summary>
		/// 基准点
		/// </summary>
		private GePoint3d loc;
		/// <summary>
		/// 轴方向
		/// </summary>
		private GeDirection3d vdir;
		/// <summary>
		/// x轴
		/// </summary>
		public static readonly GeAxis3d OX = new GeAxis3d(new GePoint3d(0, 0, 0), new GeDirection3d(1, 0, 0));
		/// <summary>
		/// y轴
		/// </summary>
		public static readonly GeAxis3d OY = new GeAxis3d(new GePoint3d(0, 0, 0), new GeDirection3d(0, 1, 0));
		/// <summary>
		/// z轴
		/// </summary>
		public static readonly GeAxis3d OZ = new GeAxis3d(new GePoint3d(0, 0, 0), new GeDirection3d(0, 0, 1));
		/// <summary>
		/// 位置
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		[DisplayName("位置")]
		public GePoint3d Location
		{
			get
			{
				return loc;
			}
			set
			{
				loc = value;
			}
		}
		/// <summary>
		/// 方向
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		[DisplayName("方向")]
		public GeDirection3d Direction
		{
			get
			{
				return vdir;
			}
			set
			{
				vdir = value;
			}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d(GePoint3d P, GeDirection3d V)
		{
			this.loc = P;
			this.vdir = V;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d(GePoint3d P1, GePoint3d P2)
		{
			this.loc = P1;
			this.vdir = new GeDirection3d(P1, P2);
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d(GePoint3d loc, GeVector3d dir)
		{
			this.loc = loc;
			this.vdir = new GeDirection3d(dir.X, dir.Y, dir.Z);
		}
		/// <summary>
		/// 计算2轴夹角
		/// </summary>
		/// <param name="Other">2轴之间的夹角</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public double AngleTo(GeAxis3d Other)
		{
			// The angle comes from the dot product of the two unit directions, using all three components.
			double computeArc = this.vdir.AngleTo(Other.vdir);
			// Angles above pi are folded back, e.g. 3pi/2 becomes pi/2.
			if (computeArc > Math.PI)
			{
				computeArc = 2 * Math.PI - computeArc;
			}
			return computeArc;
		}
		/// <summary>
		/// 判断2轴是否相等
		/// </summary>
		/// <param name="Other"></param>
		/// <returns>如相等则返回True,否则返回false</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsEqualTo(GeAxis3d Other)
		{
			return this.vdir == Other.vdir && this.loc == Other.loc;
		}
		/// <summary>
		/// 判断2轴方向是否相等
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="linearTolerance">距离误差</param>
		/// <param name="angularTolerance">角度误差</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsEqualTo(GeAxis3d Other, double linearTolerance, double angularTolerance)
		{
			return this.vdir.IsEqualTo(Other.vdir, angularTolerance) && Math.Abs(this.loc.X - Other.loc.X) <= linearTolerance && Math.Abs(this.loc.Y - Other.loc.Y) <= linearTolerance && Math.Abs(this.loc.Z - Other.loc.Z) <= linearTolerance;
		}
		/// <summary>
		/// 判断2轴方向是否平行
		/// </summary>
		/// <param name="Other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsParallelTo(GeAxis3d Other)
		{
			return this.vdir.IsParallelTo(Other.vdir);
		}
		/// <summary>
		/// 判断2轴方向是否平行
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="angularTolerance"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsParallelTo(GeAxis3d Other, double angularTolerance)
		{
			return this.vdir.IsParallelTo(Other.vdir, angularTolerance);
		}
		/// <summary>
		/// 判断2轴方向是否相同
		/// </summary>
		/// <param name="Other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCodirectionalTo(GeAxis3d Other)
		{
			return this.vdir.IsCodirectionalTo(Other.vdir);
		}
		/// <summary>
		/// 判断2轴方向是否相同
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="angularTolerance"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCodirectionalTo(GeAxis3d Other, double angularTolerance)
		{
			return this.vdir.IsCodirectionalTo(Other.vdir, angularTolerance);
		}
		/// <summary>
		/// 判断2轴方向是否相反
		/// </summary>
		/// <param name="Other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsOppositeTo(GeAxis3d Other)
		{
			return this.vdir.IsOppositeTo(Other.vdir);
		}
		/// <summary>
		/// 判断2轴方向是否相反
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="angularTolerance"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsOppositeTo(GeAxis3d Other, double angularTolerance)
		{
			return this.vdir.IsOppositeTo(Other.vdir, angularTolerance);
		}
		/// <summary>
		/// 判断2轴方向是否垂直
		/// </summary>
		/// <param name="Other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsPerpendicularTo(GeAxis3d Other)
		{
			return this.vdir.IsPerpendicularTo(Other.vdir);
		}
		/// <summary>
		/// 判断2轴方向是否垂直
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="angularTolerance"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsPerpendicularTo(GeAxis3d Other, double angularTolerance)
		{
			return this.vdir.IsPerpendicularTo(Other.vdir, angularTolerance);
		}
		/// <summary>
		/// 判断2轴位置是否相等
		/// </summary>
		/// <param name="Other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoaxialTo(GeAxis3d Other)
		{
			return this.vdir.IsParallelTo(Other.vdir) && new GeLine3d(this.loc, this.vdir).GetClosestPointTo(Other.loc).IsEqualTo(Other.loc);
		}
		/// <summary>
		/// 判断2轴位置是否相等
		/// </summary>
		/// <param name="Other"></param>
		/// <param name="angularTolerance"></param>
		/// <param name="linearTolerance"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoaxialTo(GeAxis3d Other, double angularTolerance, double linearTolerance)
		{
			return this.vdir.IsParallelTo(Other.vdir, angularTolerance) && new GeLine3d(this.loc, this.vdir).GetClosestPointTo(Other.loc).IsEqualTo(Other.loc, linearTolerance);
		}
		/// <summary>
		/// 轴翻转180度
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public void Reverse()
		{
			// GeAxis3d is a struct; this only changes the axis if Negate works in place on the
			// stored direction.
			this.vdir.Negate();
		}
		/// <summary>
		/// 轴绕另一个轴旋转
		/// </summary>
		/// <param name="A1">另一个轴</param>
		/// <param name="angle">旋转角度</param>
		[Protect(ProtectMark.VMOpt)]
		public void Rotate(GeAxis3d A1, double angle)
		{
			GeLine3d gELin = new GeLine3d(A1.loc, A1.vdir);
			XCRotateInfo item = new XCRotateInfo(angle, gELin.Point, gELin.Dir);
			// Rotation results are written to the info object through ref; loc and vdir here are
			// not assigned.
			new XCRotate(ref item, loc.X, loc.Y, loc.Z);
			new XCDeRotate(ref item, vdir.X, vdir.Y, vdir.Z);
		}
		/// <summary>
		/// 绕点缩放
		/// </summary>
		/// <param name="P">定点</param>
		/// <param name="S">缩放倍数</param>
		[Protect(ProtectMark.VMOpt)]
		public void Scale(GePoint3d P, double S)
		{
			loc.Scale(P, S);
		}
		/// <summary>
		/// 矩阵变换
		/// </summary>
		/// <param name="T"></param>
		[Protect(ProtectMark.VMOpt)]
		public void Transform(GeTransformation3d T)
		{
			GeAxis3d gEA = T.TransformAxis(this);
			this.loc = gEA.loc;
			this.vdir = gEA.vdir;
		}
		/// <summary>
		/// 沿向量拉伸
		/// </summary>
		/// <param name="V"></param>
		[Protect(ProtectMark.VMOpt)]
		public void Translate(GeVector3d V)
		{
			// The direction is not touched by translation; only the location moves.
			this.loc = this.loc.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, V.X, 0.0, 1.0, 0.0, V.Y, 0.0, 0.0, 1.0, V.Z, 0.0, 0.0, 0.0, 1.0));
		}
		/// <summary>
		/// 沿向量拉伸
		/// </summary>
		/// <param name="P1"></param>
		/// <param name="P2"></param>
		[Protect(ProtectMark.VMOpt)]
		public void Translate(GePoint3d P1, GePoint3d P2)
		{
			this.loc = this.loc.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, P2.X - P1.X, 0.0, 1.0, 0.0, P2.Y - P1.Y, 0.0, 0.0, 1.0, P2.Z - P1.Z, 0.0, 0.0, 0.0, 1.0));
		}
		/// <summary>
		/// 沿方向偏移距离
		/// </summary>
		/// <param name="offsetAlongDirection">距离</param>
		[Protect(ProtectMark.VMOpt)]
		public void Translate(double offsetAlongDirection)
		{
			// Moves the location along the axis direction by the given signed distance, e.g. 5
			// along (0,0,1) raises Z by 5.
			this.loc = this.loc.Translated(this.vdir * offsetAlongDirection);
		}
		/// <summary>
		/// 根据一点对象镜向
		/// </summary>
		/// <param name="P">点</param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GePoint3d P)
		{
			this.loc = this.loc.NormalizedMirror(P);
		}
		/// <summary>
		/// 根据一轴对象镜向
		/// </summary>
		/// <param name="A1">轴</param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GeAxis3d A1)
		{
			this.loc = this.loc.NormalizedMirror(A1.loc);
			// The direction is mirrored about the other axis's direction.
			this.vdir = this.vdir.NormalizedMirror(A1.vdir.GetAsVector3d());
		}
		/// <summary>
		/// 坐标系镜向
		/// </summary>
		/// <param name="A2"></param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GeCoordinateSystem3d A2)
		{
			this.loc = this.loc.NormalizedMirror(A2.Location);
			this.vdir = this.vdir.NormalizedMirror(A2.Direction.GetAsVector3d());
		}
		/// <summary>
		/// 轴翻转180度
		/// </summary>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Reversed()
		{
			return new GeAxis3d(loc, vdir.Negated());
		}
		/// <summary>
		/// 轴绕原点旋转
		/// </summary>
		/// <param name="A1">绕另一个轴旋转</param>
		/// <param name="angle">角度</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Rotated(GeAxis3d A1, double angle)
		{
			// A copy is changed so this axis stays as it was.
			GeAxis3d result = new GeAxis3d(loc, vdir);
			result.Rotate(A1, angle);
			return result;
		}
		/// <summary>
		/// 绕点缩放
		/// </summary>
		/// <param name="P">定点</param>
		/// <param name="S">缩放倍数</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Scaled(GePoint3d P, double S)
		{
			return GeTransformation3d.CreateScale(P, S).TransformAxis(this);
		}
		/// <summary>
		/// 矩阵变换
		/// </summary>
		/// <param name="T"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Transformed(GeTransformation3d T)
		{
			return T.TransformAxis(this);
		}
		/// <summary>
		/// 按特定线性平移
		/// </summary>
		/// <param name="V"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Translated(GeVector3d V)
		{
			return new GeAxis3d(loc.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, V.X, 0.0, 1.0, 0.0, V.Y, 0.0, 0.0, 1.0, V.Z, 0.0, 0.0, 0.0, 1.0)), vdir);
		}
		/// <summary>
		/// 按特定线性平移
		/// </summary>
		/// <param name="P1"></param>
		/// <param name="P2"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Translated(GePoint3d P1, GePoint3d P2)
		{
			return new GeAxis3d(loc.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, P2.X - P1.X, 0.0, 1.0, 0.0, P2.Y - P1.Y, 0.0, 0.0, 1.0, P2.Z - P1.Z, 0.0, 0.0, 0.0, 1.0)), vdir);
		}
		/// <summary>
		/// 按方向偏移
		/// </summary>
		/// <param name="offsetAlongDirection"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Translated(double offsetAlongDirection)
		{
			GeAxis3d result = new GeAxis3d(loc, vdir);
			result.Translate(offsetAlongDirection);
			return result;
		}
		/// <summary>
		/// 根据一点对象镜向
		/// </summary>
		/// <param name="P"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Mirrored(GePoint3d P)
		{
			return new GeAxis3d(loc.NormalizedMirror(P), vdir);
		}
		/// <summary>
		/// 根据一轴对象镜向
		/// </summary>
		/// <param name="A1"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Mirrored(GeAxis3d A1)
		{
			return new GeAxis3d(loc.NormalizedMirror(A1.loc), vdir.NormalizedMirror(A1.vdir.GetAsVector3d()));
		}
		/// <summary>
		/// 坐标系镜向
		/// </summary>
		/// <param name="A2"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Mirrored(GeCoordinateSystem3d A2)
		{
			return new GeAxis3d(loc.NormalizedMirror(A2.Location), vdir.NormalizedMirror(A2.Direction.GetAsVector3d()));
		}
		/// <summary>
		/// 判等重写
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override bool Equals(object other)
		{
			if (other is GeAxis3d)
			{
				GeAxis3d b = (GeAxis3d)other;
				return this.vdir.Equals(b.Direction) && this.loc.Equals(b.Location);
			}
			return false;
		}
		/// <summary>
		/// 3D空间轴 哈希值
		/// </summary>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override int GetHashCode()
		{
			// Combines the two hashes with a factor of 31; for vdir hash 1 and loc hash 2 it gives
			// (1+31)*31+2 = 994.
			return (this.vdir.GetHashCode() + 31) * 31 + this.loc.GetHashCode();
		}
		/// <summary>
		/// XML化
		/// </summary>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override string ToString()
		{
			// Writes XML fragments with the current culture's number format.
			return string.Format("<Location x=\"{0}\" y=\"{1}\" z=\"{2}\" /><Direction x=\"{3}\" y=\"{4}\" z=\"{5}\" />", loc.X, loc.Y, loc.Z, vdir.X, vdir.Y, vdir.Z);
		}

	}
}
