using PvLogiciels.dotNetProtector.Runtime;
using System;

namespace RENLATIA.XcGeometry
{
	/// <summary>
	/// 坐标系
	/// </summary>
	[Serializable]
	public struct GeCoordinateSystem3d
	{
		/// <summary>
		/// 基准轴
		/// </summary>
		private GeAxis3d axis;
		/// <summary>
		/// Y方向
		/// </summary>
		private GeDirection3d vydir;
		/// <summary>
		/// X方向
		/// </summary>
		private GeDirection3d vxdir;
		/// <summary>
		/// XOY坐标系
		/// </summary>
		public static readonly GeCoordinateSystem3d XOY = new GeCoordinateSystem3d(new GePoint3d(0, 0, 0), new GeDirection3d(0.0, 0.0, 1.0), GeDirection3d.AxisX);
		/// <summary>
		/// YOZ坐标系
		/// </summary>
		public static readonly GeCoordinateSystem3d YOZ = new GeCoordinateSystem3d(new GePoint3d(0, 0, 0), new GeDirection3d(1.0, 0.0, 0.0), GeDirection3d.AxisY);
		/// <summary>
		/// ZOX坐标系
		/// </summary>
		public static readonly GeCoordinateSystem3d ZOX = new GeCoordinateSystem3d(new GePoint3d(0, 0, 0), new GeDirection3d(0.0, 1.0, 0.0), GeDirection3d.AxisZ);
		/// <summary>
		/// 具体点
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GePoint3d Location
		{
			get
			{
				return this.axis.Location;
			}
			set
			{
				this.axis.Location = value;
			}
		}
		/// <summary>
		/// 法线
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeDirection3d Direction
		{
			get
			{
				return this.axis.Direction;
			}
			set
			{
				this.axis.Direction = value;
				// A vector perpendicular to the normal becomes the Y direction, and X is Y cross
				// normal, so X, Y and the normal are built from the normal alone.
				GeVector3d v = new GeVector3d(value.X, value.Y, value.Z).PerpVector();
				// When the perpendicular lies along Z, Y is taken from it crossed with Z, or with
				// X if that gives no unit direction.
				if (v.IsParallelTo(GeVector3d.ZAxis) && !v.IsZeroLength())
				{
					this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.ZAxis));
					// A zero cross product gives a non-unit direction, which is how the switch to
					// the X axis is detected.
					if (!this.vydir.IsNormalized())
					{
						this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.XAxis));
					}
					this.vxdir = new GeDirection3d(this.vydir.CrossProduct(value));
					return;
				}
				this.vydir = new GeDirection3d(v);
				this.vxdir = new GeDirection3d(this.vydir.CrossProduct(value));
			}
		}
		/// <summary>
		/// X方向
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeDirection3d XDirection
		{
			get
			{
				return this.vxdir;
			}
			set
			{
				// The normal is kept; the given X is stored and Y is rebuilt as normal cross X.
				GeDirection3d direction = this.Direction;
				this.vxdir = value;
				this.vydir = new GeDirection3d(direction.CrossProduct(value));
			}
		}
		/// <summary>
		/// Y方向
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeDirection3d YDirection
		{
			get
			{
				return this.vydir;
			}
			set
			{
				this.vydir = value;
				// X is rebuilt from Y and the normal, then Y from X, so the stored Y ends up at
				// right angles to both.
				this.vxdir = new GeDirection3d(this.vydir.CrossProduct(this.Direction));
				this.vydir = new GeDirection3d(this.Direction.CrossProduct(this.vxdir));
			}
		}
		/// <summary>
		/// 基准轴
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d Axis
		{
			get
			{
				return this.axis;
			}
			set
			{
				this.axis = value;
			}
		}
		/// <summary>
		/// 轴
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d XAxis
		{
			get
			{
				return new GeAxis3d(this.axis.Location, new GeDirection3d(this.vxdir.X, this.vxdir.Y, this.vxdir.Z));
			}
			set
			{
				this.axis.Location = value.Location;
				this.XDirection = value.Direction;
				// The normal is set again from X cross Y.
				this.axis.Direction = this.XDirection.CrossProduct(this.YDirection);
			}
		}
		/// <summary>
		/// Y方向轴
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeAxis3d YAxis
		{
			get
			{
				return new GeAxis3d(this.axis.Location, this.vydir);
			}
			set
			{
				this.axis.Location = value.Location;
				this.YDirection = value.Direction;
				this.axis.Direction = this.XDirection.CrossProduct(this.YDirection);
			}
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d(GePoint3d P, GeDirection3d N, GeDirection3d Vx)
		{
			// Normal and X are stored as given; Y is normal cross X, e.g. normal Z and X (1,0,0)
			// give Y (0,1,0).
			this.axis = new GeAxis3d(P, N);
			this.vydir = new GeDirection3d(N.CrossProduct(Vx));
			this.vxdir = Vx;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d(GePoint3d P, GeDirection3d V)
		{
			this.axis = new GeAxis3d(P, V);
			GeVector3d v = new GeVector3d(V.X, V.Y, V.Z).PerpVector();
			if (v.IsParallelTo(GeVector3d.ZAxis) && !v.IsZeroLength())
			{
				this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.ZAxis));
				if (!this.vydir.IsNormalized())
				{
					this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.XAxis));
				}
				this.vxdir = new GeDirection3d(this.vydir.CrossProduct(V));
				return;
			}
			this.vydir = new GeDirection3d(v);
			this.vxdir = new GeDirection3d(this.vydir.CrossProduct(V));
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d(GeAxis3d A1, GeDirection3d Vx)
		{
			axis = A1;
			vxdir = Vx;
			vydir = new GeDirection3d(A1.Direction.CrossProduct(Vx));
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d(GeAxis3d A1)
		{
			this.axis = A1;
			GeVector3d v = A1.Direction.GetAsVector3d().PerpVector();
			if (v.IsParallelTo(GeVector3d.ZAxis) && !v.IsZeroLength())
			{
				this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.ZAxis));
				if (!this.vydir.IsNormalized())
				{
					this.vydir = new GeDirection3d(v.CrossProduct(GeVector3d.XAxis));
				}
				this.vxdir = new GeDirection3d(this.vydir.CrossProduct(A1.Direction));
				return;
			}
			this.vydir = new GeDirection3d(v);
			this.vxdir = new GeDirection3d(this.vydir.CrossProduct(A1.Direction));
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d(GePoint3d loc)
		{
			// A fixed Z normal with world X and Y is used, whatever the location.
			this.axis = new GeAxis3d(loc, GeVector3d.ZAxis);
			this.vydir = new GeDirection3d(0.0, 1.0, 0.0);
			this.vxdir = new GeDirection3d(1.0, 0.0, 0.0);
		}

		/// <summary>
		/// 计算坐标系的夹角（实际是角坐标系中Z方向的夹角）
		/// </summary>
		/// <param name="Other">另一个坐标系</param>
		/// <returns>夹角</returns>
		[Protect(ProtectMark.VMOpt)]
		public double AngleTo(GeCoordinateSystem3d Other)
		{
			return this.axis.Direction.AngleTo(Other.axis.Direction);
		}
		/// <summary>
		/// 坐标系与另一个坐标系是否相等
		/// </summary>
		/// <param name="Other">另一个坐标系</param>
		/// <returns>如相等则返回True，否则返回False</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsEqualTo(GeCoordinateSystem3d Other)
		{
			// Location, normal and X direction are compared; Y follows from the normal and X.
			return this.axis.Location == Other.axis.Location && this.axis.Direction == Other.axis.Direction && this.vxdir == Other.vxdir;
		}
		/// <summary>
		/// 坐标系与另一个坐标系是否相等
		/// </summary>
		/// <param name="Other">另一个坐标系</param>
		/// <param name="linearTolerance">距离误差</param>
		/// <param name="angularTolerance">角度误差</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsEqualTo(GeCoordinateSystem3d Other, double linearTolerance, double angularTolerance)
		{
			return this.vxdir.IsEqualTo(Other.vxdir, angularTolerance) && this.axis.Direction.IsEqualTo(Other.axis.Direction, angularTolerance) && Math.Abs(this.axis.Location.X - Other.axis.Location.X) <= linearTolerance && Math.Abs(this.axis.Location.Y - Other.axis.Location.Y) <= linearTolerance && Math.Abs(this.axis.Location.Z - Other.axis.Location.Z) <= linearTolerance;
		}
		/// <summary>
		/// 2个坐标系是否在同一面
		/// </summary>
		/// <param name="Other">另一个坐标系</param>
		/// <returns>是否共面,True 或 False</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoplanarTo(GeCoordinateSystem3d Other)
		{
			// Two systems count as coplanar when their normals are parallel and the offset between
			// their locations has no part along the normal.
			return Other.axis.Direction.IsParallelTo(this.axis.Direction) && new GeVector3d(0.0, 0.0, NormalOffset(this, Other)).IsZeroLength();
		}
		/// <summary>
		/// 2个坐标系是否在同一面
		/// </summary>
		/// <param name="Other">另一个坐标系</param>
		/// <param name="LinearTolerance">距离误差</param>
		/// <param name="AngularTolerance">角度误差</param>
		/// <returns>是否共面,True 或 False</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoplanarTo(GeCoordinateSystem3d Other, double LinearTolerance, double AngularTolerance)
		{
			// The offset between locations along the normal must stay below the tolerance.
			return Other.axis.Direction.IsParallelTo(this.axis.Direction, AngularTolerance) && Math.Abs(NormalOffset(this, Other)) < LinearTolerance;
		}
		/// <summary>
		/// 两坐标系原点之差在A法线方向上的分量
		/// </summary>
		private static double NormalOffset(GeCoordinateSystem3d A, GeCoordinateSystem3d B)
		{
			return A.axis.Direction.DotProduct((B.axis.Location - A.axis.Location).GetAsVector3d());
		}
		/// <summary>
		/// 坐标系与一轴是否在同一面
		/// </summary>
		/// <param name="A">轴</param>
		/// <returns>是否共面,True 或 False</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoplanarTo(GeAxis3d A)
		{
			return A.Direction.IsParallelTo(this.axis.Direction) && new GeAxis3d(this.axis.Location, this.axis.Direction.CrossProduct(A.Direction)).Direction.IsParallelTo(A.Direction);
		}
		/// <summary>
		/// 坐标系与一轴是否在同一面
		/// </summary>
		/// <param name="A">轴</param>
		/// <param name="LinearTolerance">距离误差</param>
		/// <param name="AngularTolerance">角度误差</param>
		/// <returns>是否共面,True 或 False</returns>
		[Protect(ProtectMark.VMOpt)]
		public bool IsCoplanarTo(GeAxis3d A, double LinearTolerance, double AngularTolerance)
		{
			return A.Direction.IsParallelTo(this.axis.Direction, AngularTolerance) && Math.Abs((A.Location - this.axis.Location).GetLength() * Math.Sin(A.Direction.AngleTo(this.axis.Location - A.Location))) < LinearTolerance;
		}
		/// <summary>
		/// 坐标系绕轴旋转
		/// </summary>
		/// <param name="A1">轴</param>
		/// <param name="Ang">角度</param>
		[Protect(ProtectMark.VMOpt)]
		public void Rotate(GeAxis3d A1, double Ang)
		{
			GeTransformation3d gETra = new GeTransformation3d();
			GeAxis3d A2 = this.axis.Rotated(A1, Ang);
			// A transform is built from this system to one rotated about A1 and then applied to
			// this one.
			gETra.FromCS(this);
			gETra.ToCS(new GeCoordinateSystem3d(A2.Location, A2.Direction, this.XDirection.Rotated(A1.Direction, Ang)));
			this.Transform(gETra);
		}
		/// <summary>
		/// 坐标系绕点缩放
		/// </summary>
		/// <param name="P">定点</param>
		/// <param name="S">倍数</param>
		[Protect(ProtectMark.VMOpt)]
		public void Scale(GePoint3d P, double S)
		{
			this.axis.Scale(P, S);
		}
		/// <summary>
		/// 坐标系通过变化矩阵变换
		/// </summary>
		/// <param name="T">矩阵</param>
		[Protect(ProtectMark.VMOpt)]
		public void Transform(GeTransformation3d T)
		{
			this.axis.Location = this.axis.Location.TransformBy(T.matrix);
			// Dividing by the scaling keeps the directions unit length under a scaled transform.
			this.vxdir = T.TransformVector(this.XDirection.GetAsVector3d()).DivideBy(T.Scaling).GetAsDirection();
			this.vydir = T.TransformVector(this.YDirection.GetAsVector3d()).DivideBy(T.Scaling).GetAsDirection();
			// The normal is rebuilt from the transformed X and Y so all three stay consistent.
			this.axis.Direction = this.XDirection.CrossProduct(this.YDirection);
		}
		/// <summary>
		/// 坐标系拉伸（变换中心坐标）
		/// </summary>
		/// <param name="V">向量</param>
		[Protect(ProtectMark.VMOpt)]
		public void Translate(GeVector3d V)
		{
			this.axis.Location = this.axis.Location.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, V.X, 0.0, 1.0, 0.0, V.Y, 0.0, 0.0, 1.0, V.Z, 0.0, 0.0, 0.0, 1.0));
		}
		/// <summary>
		/// 坐标系拉伸（变换中心坐标）
		/// </summary>
		/// <param name="P1">点1</param>
		/// <param name="P2">点2</param>
		[Protect(ProtectMark.VMOpt)]
		public void Translate(GePoint3d P1, GePoint3d P2)
		{
			this.axis.Location = this.axis.Location.TransformBy(new GeMatrix3d(1.0, 0.0, 0.0, P2.X - P1.X, 0.0, 1.0, 0.0, P2.Y - P1.Y, 0.0, 0.0, 1.0, P2.Z - P1.Z, 0.0, 0.0, 0.0, 1.0));
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="P">点</param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GePoint3d P)
		{
			this.axis.Location = this.axis.Location.NormalizedMirror(P);
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="A1">轴</param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GeAxis3d A1)
		{
			this.axis.Location = this.axis.Location.NormalizedMirror(A1.Location);
			this.vydir = this.vydir.NormalizedMirror(A1.Direction.GetAsVector3d());
			this.vxdir = this.vxdir.NormalizedMirror(A1.Direction.GetAsVector3d());
			this.axis.Direction = this.axis.Direction.NormalizedMirror(A1.Direction.GetAsVector3d());
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="A2">坐标系</param>
		[Protect(ProtectMark.VMOpt)]
		public void Mirror(GeCoordinateSystem3d A2)
		{
			this.axis.Location = this.axis.Location.NormalizedMirror(A2.Location);
			this.vydir = this.vydir.NormalizedMirror(A2.Direction.GetAsVector3d());
			this.vxdir = this.vxdir.NormalizedMirror(A2.Direction.GetAsVector3d());
			this.axis.Direction = this.axis.Direction.NormalizedMirror(A2.Direction.GetAsVector3d());
		}
		/// <summary>
		/// 坐标系绕轴旋转
		/// </summary>
		/// <param name="A1">轴</param>
		/// <param name="Ang">角度</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Rotated(GeAxis3d A1, double Ang)
		{
			GeTransformation3d gETra = GeTransformation3d.CreateRotation(A1, Ang);
			GeAxis3d a = this.axis.Transformed(gETra);
			return new GeCoordinateSystem3d(a.Location, a.Direction, this.XDirection.Transformed(gETra).GetAsDirection());
		}
		/// <summary>
		/// 坐标系绕点缩放
		/// </summary>
		/// <param name="P">定点</param>
		/// <param name="S">倍数</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Scaled(GePoint3d P, double S)
		{
			GeTransformation3d gETra = new GeTransformation3d();
			gETra.FromCS(this);
			// Unit points along world X, Y and Z from P are scaled; the target system is this one
			// with its location scaled about P.
			GePoint3d gEP = new GePoint3d(P.X + 1.0, P.Y, P.Z);
			GePoint3d gEP2 = new GePoint3d(P.X, P.Y + 1.0, P.Z);
			GePoint3d gEP3 = new GePoint3d(P.X, P.Y, P.Z + 1.0);
			GeAxis3d gEA = new GeAxis3d(P, gEP).Scaled(P, S);
			GeAxis3d gEA2 = new GeAxis3d(P, gEP2).Scaled(P, S);
			GeAxis3d gEA3 = new GeAxis3d(P, gEP3).Scaled(P, S);
			GeCoordinateSystem3d gETo = new GeCoordinateSystem3d(this.axis.Scaled(P, S).Location, this.Direction, this.XDirection);
			gETra.ToCS(gETo);
			// A copy is transformed so this system is left unchanged.
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Transform(gETra);
			return result;
		}
		/// <summary>
		/// 坐标系通过变化矩阵变换
		/// </summary>
		/// <param name="T">矩阵</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Transformed(GeTransformation3d T)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Transform(T);
			return result;
		}
		/// <summary>
		/// 坐标系拉伸（变换中心坐标）
		/// </summary>
		/// <param name="V">向量</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Translated(GeVector3d V)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Translate(V);
			return result;
		}
		/// <summary>
		/// 坐标系拉伸（变换中心坐标）
		/// </summary>
		/// <param name="P1">点1</param>
		/// <param name="P2">点2</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Translated(GePoint3d P1, GePoint3d P2)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Translate(P1, P2);
			return result;
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="P">点</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Mirrored(GePoint3d P)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Mirror(P);
			return result;
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="A1">轴</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Mirrored(GeAxis3d A1)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Mirror(A1);
			return result;
		}
		/// <summary>
		/// 坐标系镜像（变换中心坐标）
		/// </summary>
		/// <param name="A2">坐标系</param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public GeCoordinateSystem3d Mirrored(GeCoordinateSystem3d A2)
		{
			GeCoordinateSystem3d result = new GeCoordinateSystem3d(this.axis.Location, this.Direction, this.XDirection);
			result.Mirror(A2);
			return result;
		}
		/// <summary>
		/// 判等重写
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override bool Equals(object other)
		{
			if (other is GeCoordinateSystem3d)
			{
				GeCoordinateSystem3d b = (GeCoordinateSystem3d)other;
				// Equals compares axis, X and Y exactly, and == compares location, normal and X
				// direction.
				return this.axis.Equals(b.axis) && this.vydir.Equals(b.vydir) && this.vxdir.Equals(b.vxdir);
			}
			return false;
		}
		/// <summary>
		/// 判等重写
		/// </summary>
		/// <param name="vFrs"></param>
		/// <param name="vScn"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public static bool operator ==(GeCoordinateSystem3d vFrs, GeCoordinateSystem3d vScn)
		{
			return vFrs.IsEqualTo(vScn);
		}
		/// <summary>
		/// 判不等重写
		/// </summary>
		/// <param name="vFrs"></param>
		/// <param name="vScn"></param>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public static bool operator !=(GeCoordinateSystem3d vFrs, GeCoordinateSystem3d vScn)
		{
			return !vFrs.IsEqualTo(vScn);
		}
		/// <summary>
		/// 坐标系哈希值
		/// </summary>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override int GetHashCode()
		{
			// Combines the Y, axis and X hashes with factors of 31; the Z axis is covered through
			// the axis hash.
			return ((this.vydir.GetHashCode() + 31) * 31 + this.axis.GetHashCode()) * 31 + this.vxdir.GetHashCode();
		}
		/// <summary>
		/// 坐标系转XML
		/// </summary>
		/// <returns></returns>
		[Protect(ProtectMark.VMOpt)]
		public override string ToString()
		{
			// Writes XML fragments with the current culture's number format.
			return string.Format("<CoordinateSystem><Location x=\"{0}\" y=\"{1}\" z=\"{2}\"/><XDirection i=\"{3}\" j=\"{4}\" k=\"{5}\" /><YDirection i=\"{6}\" j=\"{7}\" k=\"{8}\" /><Direction i=\"{9}\" j=\"{10}\" k=\"{11}\" /></CoordinateSystem>", new object[]
			{
				this.axis.Location.X,
				this.axis.Location.Y,
				this.axis.Location.Z,
				this.vxdir.X,
				this.vxdir.Y,
				this.vxdir.Z,
				this.vydir.X,
				this.vydir.Y,
				this.vydir.Z,
				this.axis.Direction.X,
				this.axis.Direction.Y,
				this.axis.Direction.Z
			});
		}
	}
}
