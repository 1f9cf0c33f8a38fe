namespace CADImport
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Drawing.Imaging;
	using System.Drawing.Text;

	using EntityProperties;
	using System.IO;
	using OpenGL;
	using OpenGL.Tesselator;
	using OpenGL.Math;

	/// <summary>
	/// CADGraphicsOpenGL class implements the drawing system based on OpenGL
	/// technology and 3d graphic system.
	/// </summary>
	public class CADGraphicsOpenGL : CADPainter<Vector3d>, System.IDisposable
	{
		internal DrawingContext Context;
		nint oWindow;
		nint oDevice;
		Size oSize;
		Color4 oBackColor;
		MaterialSettings material;
		bool vertexArrayStatus;
		bool normalArrayStatus;
		bool lightStatus;
		int intStencilFunctionValue;

		/// <summary>
		/// Set/Get Vertex array on/off
		/// </summary>
		internal bool VertexArrayStatus
		{
			get
			{
				return vertexArrayStatus;
			}
			set
			{
				if (value != vertexArrayStatus)
				{
					// Enable or disable the vertex array state
					if (value)
					{
						GL.glEnableClientState(EnableCap.VertexArray);
					}
					else
					{
						GL.glDisableClientState(EnableCap.VertexArray);
					}
					vertexArrayStatus = value;
				}
			}
		}

		/// <summary>
		/// Set/Get Normals array on/off
		/// </summary>
		internal bool NormalArrayStatus
		{
			get
			{
				return normalArrayStatus;
			}
			set
			{
				if (value != normalArrayStatus)
				{
					// Enable or disable the normal array state
					if (value)
					{
						GL.glEnableClientState(EnableCap.NormalArray);
					}
					else
					{
						GL.glDisableClientState(EnableCap.NormalArray);
					}
					normalArrayStatus = value;
				}
			}
		}

		/// <summary>
		/// Set/Get light on/off
		/// </summary>
		internal bool LightStatus
		{
			get
			{
				return lightStatus;
			}
			set
			{
				if (value != lightStatus)
				{
					// Enable or disable the lighting
					if (value)
					{
						SetLightStatus();
					}
					else
					{
						SetDarkStatus();
					}
					lightStatus = value;
				}
			}
		}

		/// <summary>
		/// Sets light to ON
		/// </summary>
		void SetLightStatus()
		{
			GL.glEnable(EnableCap.Lighting);
			GL.glEnable(EnableCap.Light0);
			GL.glEnable(EnableCap.Light1);
			GL.glEnable(EnableCap.Light2);
		}

        /// <summary>
        /// Gets the directional axis
        /// </summary>
		protected override DPoint DirectionalAxis
		{
			get
			{
				return new DPoint(1,1,-1);
			}
		}

		/// <summary>
		/// Sets light to OFF
		/// </summary>
		void SetDarkStatus()
		{
			GL.glDisable(EnableCap.Lighting);
			GL.glDisable(EnableCap.Light0);
			GL.glDisable(EnableCap.Light1);
			GL.glDisable(EnableCap.Light2);
		}

        /// <summary>
        /// Common array of indeces for rendering of triangulated polygons
        /// </summary>
        protected DynamicArray<int> Indices;

        bool NeedSetView;
        // values for light model
        float[] Light_Diffuse;
        float[] Light_Diffuse1;
        float[] Light_Specular;
        float[] Light_Ambient;
        float[] Light_ModelAmbient;

		/// <summary>
		/// 
		/// </summary>
		public override void Dispose()
		{
			// The final clear and swap happen while the device context is still valid. They must
			// come before the DC handle below is released.
			GL.glClear(ClearBufferMask.DepthBufferBit | ClearBufferMask.ColorBufferBit);
			GL.glLoadIdentity();
			WGL.wglSwapBuffers(oDevice);

			// free the device and the window handles
			CADConst.DisposeObject<nint>(ref oDevice);
			CADConst.DisposeObject<nint>(ref oWindow);
			Indices = null;
			Light_Ambient = null;
			Light_Diffuse1 = null;
			Light_ModelAmbient = null;
			base.Dispose();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="Wpoint"></param>
		/// <returns></returns>
		internal Vector3d UnprojectPoint(PointF Wpoint)
		{
			double t;
			double x = 0.0;
			double y = 0.0;
			double z = 0.0;
			double[] modelViewMatrix = new double[16];
			double[] projectionMatrix = new double[16];
			int[] viewport = new int[4];

			// get matricies
			GL.glGetIntegerv(GetPName.Viewport, viewport);
			GL.glGetDoublev(GetPName.ProjectionMatrix, projectionMatrix);
			GL.glGetDoublev(GetPName.ModelviewMatrix, modelViewMatrix);

			// invert y coordinates
			Wpoint.Y = oSize.Height - Wpoint.Y;
			// window z is equal to 0 as our model is already at the screen
			t = 0.0;
			// call gluUnProject and get x,y
			GLU.gluUnProject(Wpoint.X, Wpoint.Y, t, modelViewMatrix, projectionMatrix, viewport, out x, out y, out z);

			// Set Point in worcld coordinates !!
			return new Vector3d(x, y, z);
		}

		/// <summary>
		/// Offsets current scene  
		/// </summary>
		/// <param name="aPoint1"></param>
		/// <param name="aPoint2"></param>
		internal void TranslateBetween(PointF aPoint1, PointF aPoint2)
		{
			Vector3d FPoint1 = UnprojectPoint(aPoint1);
			Vector3d FPoint2 = UnprojectPoint(aPoint2);

			GL.glMatrixMode(MatrixMode.Modelview);
			//change translate factor to match viewpoint (inversion of z asis) 
			GL.glTranslated(FPoint2.X - FPoint1.X, FPoint2.Y - FPoint1.Y, -(FPoint2.Z - FPoint1.Z));
		}

		/// <summary>
		/// Zooms screen view
		/// </summary>
		/// <param name="zoom">Zoom factor (Actual/Old zoom factor)</param>
		/// <param name="point"></param>
		internal void ScaleAbout(double zoom, PointF point)
		{
			// The world point under the cursor is taken before and after scaling. Translating by
			// the difference moves that point back under the cursor, so zoom is centred on the
			// mouse rather than on the origin.
			Vector3d oldPoint;
			Vector3d newPt;
			oldPoint = UnprojectPoint(point);
			GL.glMatrixMode(MatrixMode.Modelview);
			// The scale is relative to the current modelview. A zoom of 2 doubles the current
			// magnification, and 0.5 halves it.
			GL.glScaled(zoom, zoom, zoom);
			newPt = UnprojectPoint(point);
			Vector3d Pt = newPt - oldPoint;
			GL.glTranslated(Pt.X, Pt.Y, Pt.Z);
		}

		/// <summary>
		/// Activate the rendering context, create it, and initialize it.
		/// </summary>
		void GLCreateWindow()
		{
			oDevice = WindowsFunctions.GetDC(oWindow);
			

			// help for function parameters can be found at http://msdn.microsoft.com/en-us/library/dd374127(VS.85).aspx

			//declare Pixel Format (done rather C-like because of API) 
			//All zeros because I set them when needed. 
			PixelFormatDescriptor pfd = new PixelFormatDescriptor();

			pfd.Size = (short)Marshal.SizeOf(typeof(PixelFormatDescriptor));
			//set when different from 0 
			pfd.Flags = PixelFormatDescriptorFlags.DOUBLEBUFFER | PixelFormatDescriptorFlags.DRAW_TO_WINDOW | PixelFormatDescriptorFlags.SUPPORT_OPENGL;
			//pixel type 
			pfd.PixelType = PixelType1.RGBA;
			//color depth 
			pfd.ColorBits = 128;
			//stencil buffer (8) 
			pfd.StencilBits = 8;
			pfd.DepthBits = 24;
			//Version Number, has to be 1 or 0 
			pfd.Version = 1;

			// set view port
			GL.glViewport(0, 0, oSize.Width, oSize.Height);

			// get device context pixel format
			int PixelFormat;
			// The pixel format must be chosen and set on the device context before CreateContext.
			// A context can only be made for a DC that has a format. SetPixelFormat takes effect
			// only once per window.
			PixelFormat = WindowsFunctions.ChoosePixelFormat(oDevice, ref pfd);
			WindowsFunctions.SetPixelFormat(oDevice, PixelFormat, ref pfd);

			// create rendering context
			WGL.MakeCurrent(oDevice, WGL.CreateContext(oDevice));
			// Extension entry points such as glMultiDrawArrays are resolved here. This needs a
			// current context, so it has to come after MakeCurrent.
			GL.InitializeExtensions();

		}

		/// <summary>
		/// Сlears window in standard background color
		/// </summary>
		/// <param name="rect"></param>
		protected override void BeforeDraw(DRect rect)
		{
			// Set Color of BackGround
			oBackColor = new Color4(System.Drawing.Color.FromArgb(CadImage.Painter.Settings.BackgroundColor));

			GL.glClearColor(oBackColor.R, oBackColor.G, oBackColor.B, oBackColor.A);
			// All buffers are cleared, including stencil. Clip values left from the previous frame
			// do not carry over into the new one.
			GL.glClear(ClearBufferMask.DepthBufferBit | ClearBufferMask.AccumBufferBit | ClearBufferMask.StencilBufferBit | ClearBufferMask.ColorBufferBit);
			
			// SetView must come after the clear, and its matrix setup runs only when NeedSetView
			// is set.
			SetView();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="rect"></param>
		protected override void AfterDraw(DRect rect)
		{
			GL_Resize(rect);
		}

		/// <summary>
		/// Fits the viewport to the drawn rectangle; when its size changed, the view is set again
		/// on the next draw.
		/// </summary>
		/// <param name="rect"></param>
		void GL_Resize(DRect rect)
		{
			Size size = new Size((int)Math.Abs(rect.Width), (int)Math.Abs(rect.Height));
			if (size == oSize)
				return;
			oSize = size;
			GL.glViewport(0, 0, oSize.Width, oSize.Height);
			NeedSetView = true;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="polygon"></param>
		/// <param name="arr"></param>
		protected override void DrawGradient(CADGradientPolygon polygon, object[] arr)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		protected override void DrawImage(object sender)
		{
			CADImageEnt ImgEnt = sender as CADImageEnt;

			if ((ImgEnt != null) && (ImgEnt.Picture != null))
			{
				// Enable Texturing
				GL.glEnable(EnableCap.Texture2D);
				// Disable color array state
				GL.glDisableClientState(EnableCap.ColorArray);

				// Textures are coordinated like in OpenGL, so a 512 by 256 texture would map to this:
				//     Each number means a point, each set of points is a rectangle, each rectangle is two points.
				//     0_______1___________2___________3 
				//     |       |           |           |
				//     |   0   |     1     |     2     |
				//     |_______|___________|___________|
				//     4       5           6           7 

				// Create the texture object
				uint[] textures = new uint[1];
				// A new texture name is made on every call to DrawImage and deleted once the image
				// is drawn.
				GL.glGenTextures(1, textures);

				// Bind the texture object
				GL.glBindTexture(TextureTarget.Texture2D, textures[0]);

				//these are crucial, otherwise it will be messed up.
				GL.glTexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (float)TextureMagFilter.Linear);
				GL.glTexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (float)TextureMinFilter.Linear);

				//select texture from the Picture property.
				Bitmap bitmapTexure = ImgEnt.Picture as Bitmap;
				Rectangle BitmapRectangle = new Rectangle(0, 0, bitmapTexure.Width, bitmapTexure.Height);
				// The bitmap is locked as 24-bit RGB and uploaded as 3-byte BGR. Its
				// memory layout must match that for the texture to come out right.
				BitmapData txData = bitmapTexure.LockBits(BitmapRectangle, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				
				// This sets the texture of the Gl rectangle to the bitmap image.
				GL.glTexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgb8, txData.Width, txData.Height, 0,
				OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, txData.Scan0);

				Vector3d cPoint = Vector3d.Zero;

				// Draw a rectangle with given points
				GL.glBegin(BeginMode.Quads);

				// Left first
				cPoint = GetPoint(ImgEnt.Point2);
				// Place texture coordinates here, see map above; they apply to the next vertex.
				GL.glTexCoord2d(1, 0.0F);
				GL.glVertex3d(cPoint.X, cPoint.Y, cPoint.Z);

				// Right first
				cPoint = GetPoint(ImgEnt.Point3);
				GL.glTexCoord2d(1, 1);
				GL.glVertex3d(cPoint.X, cPoint.Y, cPoint.Z);

				// Right second
				cPoint = GetPoint(ImgEnt.Point1);
				GL.glTexCoord2d(0, 1);
				GL.glVertex3d(cPoint.X, cPoint.Y, cPoint.Z);

				// Left second
				cPoint = GetPoint(ImgEnt.Point);
				GL.glTexCoord2d(0, 0);
				GL.glVertex3d(cPoint.X, cPoint.Y, cPoint.Z);


				GL.glEnd();

				// this should unlock for drawing
				bitmapTexure.UnlockBits(txData);
				GL.glDeleteTextures(1, textures);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		protected override void DrawOle2Frame(object sender)
		{
		}


		private void DrawEllipse(double Cx, double  Cy, double  Rx, double  Ry, Color  aCol)
		{

            // The circle is split into NumberOfPartsInCircle segments. A value of 0 adds no
            // points, and the empty array makes DrawPolyPolyLine return without drawing.
            int NN = this.CadImage.Converter.NumberOfPartsInCircle;
			double R1 = Rx;
			double R2 = Ry;
			double alpha = 0.0;
			double beta = 360.0;
			double TransAng = 0;
			double scale = 1;

			// convert from degree to radians
			alpha = CADMath.Radian(alpha);
			beta = CADMath.Radian(beta);

            DynamicArray<Vector3d> ellipsePoints = new DynamicArray<Vector3d>(NN);
			double Da = (beta - alpha) / NN;
			double t;
			double rad1, rad2;
			for (int i = 0; i < NN; i++)
			{
				t = Math.Sin(alpha);
				rad1 = Math.Cos(alpha);
				PointF newPoint = new PointF();
				rad2 = R1 * rad1;
				rad1 = R2 * t;
				// Cx and Cy are window pixel coordinates. Each point is turned into world
				// coordinates through UnprojectPoint, so the ellipse follows the current view.
				newPoint.X = (float)(Cx + rad2 * scale - rad1 * TransAng);
				newPoint.Y = (float)(Cy + rad2 * TransAng + rad1 * scale);
				ellipsePoints.Add(UnprojectPoint(newPoint));
				alpha += Da;
			}
			DrawPolyPolyLine(ellipsePoints, OpenGL.BeginMode.LineLoop, OpenGL.BeginMode.Undefined, new Color4(aCol));
			ellipsePoints = null;
		}

		/// <summary>
		/// Calculates Vector line between the two points indicating position in ModelView and Projection matrices
		/// </summary>
		/// <param name="point">Point position in ModelView and Projection matrices</param>
		/// <returns>Vector in ModelView and Projection system of coordinates</returns>
		protected override Vector3d CalcPoint(DPoint point, CADMatrix matrix)
		{
			Vector3d Pt = new Vector3d();
			CADMath.GetTransPointCoords(point, matrix, ref Pt.X, ref Pt.Y, ref Pt.Z);
			return Pt;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="F1"></param>
		/// <param name="F2"></param>
		protected override void Edge(DPoint F1, DPoint F2)
		{
			DynamicArray<Vector3d> maskPnts = new DynamicArray<Vector3d>(2);

			maskPnts.Add(GetPoint(F1));
			maskPnts.Add(GetPoint(F2));
			DrawPolyPolyLine(maskPnts, OpenGL.BeginMode.Lines, OpenGL.BeginMode.Undefined, new Color4(CurrentEntity.Color));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="r"></param>
		internal override void DrawPoint(DPoint p1, float r)
		{

		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="P1"></param>
		/// <param name="P2"></param>
		internal override void DrawLineSegment(PointF P1, PointF P2)
		{
			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="str"></param>
		/// <param name="ImgFormat"></param>
		/// <param name="aCurRect"></param>
		/// <param name="clipRect"></param>
		/// <param name="format"></param>
		public override void SaveToStream(Stream str, ImageFormat ImgFormat, DRect aCurRect, Rectangle clipRect, System.Drawing.Imaging.PixelFormat format)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="str"></param>
		/// <param name="ImgFormat"></param>
		/// <param name="aCurRect"></param>
		/// <param name="clipRect"></param>
		public override void SaveToStream(Stream str, ImageFormat ImgFormat, DRect aCurRect, Rectangle clipRect)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// 
		/// </summary>
		internal override void ResetState()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Draws solid fill polygon and adds its index to stencil buffer
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		int DrawPolyPolyClip(DynamicArray<Vector3d> points)
		{
			Color4 stencilClearColor = new Color4(System.Drawing.Color.FromArgb(CadImage.Painter.Settings.BackgroundColor));
			// The odd winding rule makes nested contours alternate between filled and hollow. A
			// contour inside another one becomes a hole.
			OpenGLTesselator tes = new OpenGLTesselator(points);
			try
			{
				tes.TessWindingRule = TessWinding.TessWindingOdd;
				tes.Tesselate();

				// Prepare state for stencil test
				GL.glClearStencil(0);
				// Clearing stencil to 0 wipes regions marked by earlier clips. Only the polygon
				// drawn next carries a nonzero value. Depth is cleared too, so the clip shape is
				// not hidden by geometry already drawn.
				GL.glClear(ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
				// With the depth test off, every fragment of the clip polygon reaches the stencil
				// op's "pass" case, which is the one set to Replace.
				GL.glDisable(EnableCap.DepthTest);
				GL.glEnable(EnableCap.StencilTest);

				// Draw polygon into stencil buffer
				intStencilFunctionValue++;
				// Always passes and writes the reference value into every covered pixel. The mask
				// 255 takes in all 8 stencil bits.
				GL.glStencilFunc(StencilFunction.Always, intStencilFunctionValue, 255);
				GL.glStencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Replace);
				if (tes.vertexTess.Length > 0)
				{
					// The clip polygon is drawn in the background colour. Its job is to mark the
					// stencil, not to add visible content.
					DrawPolyPolyLine(tes.vertexTess, tes.mode, OpenGL.BeginMode.Undefined, stencilClearColor);
				}

				// Draw everything where stencil pattern matches
				GL.glStencilFunc(StencilFunction.Equal, intStencilFunctionValue, 255);
				GL.glStencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Keep);
			}
			catch
			{
				// A tessellation failure is reported to the user but does not stop the draw.
				// Stencil state may already be partly set at that point.
				ShowInformation("Tesselate error!");
			}
			finally
			{
				tes.Dispose();
				tes = null;
			}
			// The value returned is one below the reference just used. EndClip gets it back as its
			// sender and passes it to glStencilFunc.
			return intStencilFunctionValue - 1;
		}

		/// <summary>
		/// Starts clipping by the given polygon
		/// </summary>
		/// <param name="points"></param>
		/// <returns></returns>
		protected override object BeginClip(DynamicArray<Vector3d> points)
		{
			return DrawPolyPolyClip(points);
		}

		/// <summary>
		/// Ends clipping
		/// </summary>
		/// <param name="sender"></param>
		protected override void EndClip(object sender)
		{
			GL.glStencilFunc(StencilFunction.Equal, (int)sender, 255);
			GL.glDisable(EnableCap.StencilTest);
		}

		/// <summary>
		/// Disables clipping and clears the stencil buffer
		/// </summary>
		/// <param name="restore"></param>
		protected override void DisableClip(object restore)
		{
			base.DisableClip(restore);
			GL.glDisable(EnableCap.StencilTest);
			GL.glClear(ClearBufferMask.DepthBufferBit | ClearBufferMask.AccumBufferBit | ClearBufferMask.StencilBufferBit);
		}

		/// <summary>
		/// Calculates normal vector for three points given by indeces
		/// </summary>
		/// <param name="i1"></param>
		/// <param name="indeces"></param>
		/// <param name="vertexes"></param>
		/// <returns></returns>
		protected Vector3d ComputeTriangleNormal(int i1, DynamicArray<int> indeces, DynamicArray<Vector3d> vertexes)
		{
			// The cross product is not normalised. Larger triangles add proportionally more to a
			// shared vertex's normal before FillNormals normalises the sum.
			Vector3d v1 = vertexes[indeces[i1 + 1]] - vertexes[indeces[i1]];
			Vector3d v2 = vertexes[indeces[i1 + 2]] - vertexes[indeces[i1]];
			return Vector3d.Cross(v1, v2);
		}

		/// <summary>
		/// Fills normal vectors array for drawn arrays from indeces array using glDrawArrays
		/// </summary>
		/// <param name="indeces"></param>
		/// <param name="vertexes"></param>
		/// <param name="normals"></param>
		void FillNormals(DynamicArray<int> indeces, DynamicArray<Vector3d> vertexes, Vector3d[] normals)
		{
			// Indices are read in groups of three. Up to two trailing entries that do not make a
			// full triangle are ignored.
			for (int i1 = 0; i1 < indeces.Length / 3; i1++)
			{
				int iPos = 3 * i1;
				Vector3d normal = ComputeTriangleNormal(iPos, indeces, vertexes);
				normals[indeces[iPos]] += normal;
				normals[indeces[iPos + 1]] += normal;
				normals[indeces[iPos + 2]] += normal;
			}
			for (int i1 = 0; i1 < vertexes.Length; i1++)
			{
				normals[i1].Normalize();
			}
		}

		DynamicArray<int> CreateIndexList(int rows, int cols, bool closedU, bool closedV)
		{
			// calculate number of faces
			int valuesCount = 6 * (rows - 1) * (cols - 1);

			// Change number of faces if model is U oand V closed
			if (closedU) valuesCount += 6 * (rows - 1);
			if (closedV) valuesCount += 6 * (cols - 1);

			DynamicArray<int> indexList = new DynamicArray<int>(valuesCount);
			// foreach face add its vertex index locating in pnts array
			// first triangle
			for (int i1 = 0; i1 < rows - 1; i1++)
			{
				int firstPointIndex = i1 * cols;
				for (int i2 = 0; i2 < cols - 1; i2++)
				{
					indexList.Add(firstPointIndex);
					indexList.Add(firstPointIndex + 1);
					indexList.Add(firstPointIndex + 1 + cols);
					indexList.Add(firstPointIndex);
					indexList.Add(firstPointIndex + cols + 1);
					indexList.Add(firstPointIndex + cols);
					firstPointIndex++;
				}
				// The last point of a row is joined back to the first point of the same row and of
				// the next row, closing the surface in the column direction.
				if (closedU)
				{
					indexList.Add(firstPointIndex);
					indexList.Add(i1 * cols);
					indexList.Add((i1 + 1) * cols);
					indexList.Add(firstPointIndex);
					indexList.Add((i1 + 1) * cols);
					indexList.Add((i1 + 2) * cols - 1);
				}
			}

			// second traingle
			if (closedV)
			{
				// Cells between the last row and the first row close the surface in the row
				// direction.
				for (int i1 = 0; i1 < cols - 1; i1++)
				{
					indexList.Add(i1);
					indexList.Add((rows - 1) * cols + i1);
					indexList.Add((rows - 1) * cols + i1 + 1);
					indexList.Add(i1);
					indexList.Add((rows - 1) * cols + i1 + 1);
					indexList.Add(i1 + 1);
				}
			}
			return indexList;
		}


		/// <summary>
		/// Create vertex array for meshes triangles list 
		/// </summary>
		/// <param name="poly"></param>
		/// <param name="vertices"></param>
		/// <param name="TessRange">Vertex tesselative index range</param>
		/// <returns>list of vertexes to draw</returns>
		DynamicArray<Vector3d> CreateVertexList(CADPolylineBase poly, DynamicArray<Vector3d> vertices, int TessRange)
		{
			// The count is divided with integer division before the float cast, so Tess is the
			// floor of Count / TessRange. For example, 10 points with TessRange 3 give 3.
			int Tess = (int)Math.Round((float)(poly.DottedSingPoints.Count / TessRange));
			// Capacity leaves room for two extra vertices per closing edge: TessRange − 1 groups
			// of Tess edges.
			DynamicArray<Vector3d> vertexList = new DynamicArray<Vector3d>(vertices.Length + 2 * (TessRange - 1) * Tess);
			// Copy from source list vertexes in correct order (without tesselation effect)
			vertexList.AddRange(vertices.GetBuffer());
			if (poly.IsMeshNClosed || poly.IsPolyZThickness)
			{
				// create edges for the closed face 0-M or zThicknessPolyline
				int iPos = vertices.Length - 1;
				int EdgedPointIndex = 0;
				for (int i1 = 1; i1 < TessRange; i1++)
				{
					for (int i2 = 0; i2 < Tess; i2++)
					{
						// Each closing edge pairs a point with the point Tess positions before it,
						// which is the matching point of the previous group.
						EdgedPointIndex = Tess * i1 + i2;
						vertexList[++iPos] = vertexList[EdgedPointIndex];
						EdgedPointIndex = EdgedPointIndex - Tess;
						vertexList[++iPos] = vertexList[EdgedPointIndex];
					}
				}
			}
			return vertexList;
		}

		DynamicArray<int> CreateMeshIndexList(int N, int M, bool closedM, bool closedN)
		{
			// calculate number of faces
			int valuesCount = 4 * N * M - 2 * (M + N);
			if (closedN) valuesCount += 2 * M;
			if (closedM) valuesCount += 2 * N;

			DynamicArray<int> indexList = new DynamicArray<int>(valuesCount);
			int fpi;
			for (int i1 = 0; i1 < N; i1++)
			{
				fpi = i1 * M;
				for (int i2 = 0; i2 < M - 1; i2++)
				{
					indexList.Add(fpi);
					fpi++;
					indexList.Add(fpi);
				}
				if (closedM)
				{
					//start to end of N row
					indexList.Add(fpi);      // N-1
					indexList.Add(i1 * M);	// 0
				}

				if (i1 < N - 1)
				{
					fpi = i1 * M;
					for (int i2 = 0; i2 < M; i2++)
					{
						indexList.Add(fpi);
						indexList.Add(fpi + M);
						fpi++;
					}
				}
			}

			if (closedN)
			{
				//start to end of M row
				for (int i1 = 0; i1 < M; i1++)
				{
					indexList.Add(i1);
					indexList.Add((N - 1) * M + i1);
				}
			}
			return indexList;
		}

		/// <summary>
		/// Performs drawing vertex array with OpenGL functions
		/// </summary>
		/// <param name="vertexList">Vertex array</param>
		/// <param name="mainBeginMode">Main drawing mode</param>
		/// <param name="auxBeginMode">Auxilliary drawing mode</param>
		/// <param name="color">Vertex array color</param>
		void DrawPolyPolyLine(DynamicArray<Vector3d> vertexList, OpenGL.BeginMode mainBeginMode, OpenGL.BeginMode auxBeginMode, Color4 color)
		{
			if (vertexList.Length == 0) return;

			DrawPolyPolyLine(vertexList.GetBuffer(), mainBeginMode, auxBeginMode, color);
		}

		/// <summary>
		/// Performs drawing vertex array with OpenGL functions
		/// </summary>
		/// <param name="vertexList">Vertex array</param>
		/// <param name="mainBeginMode">Main drawing mode</param>
		/// <param name="auxBeginMode">Auxilliary drawing mode</param>
		/// <param name="color">Vertex array color</param>
		void DrawPolyPolyLine(Vector3d[] vertexList, OpenGL.BeginMode mainBeginMode, OpenGL.BeginMode auxBeginMode, Color4 color)
		{
			if (vertexList.Length == 0) return;

			// set color state
			GL.glColor4f(color.R, color.G, color.B, color.A);
			// The normal array is turned off for plain lines and fills. Otherwise OpenGL would
			// read a stale normal pointer left over from a shaded mesh.
			VertexArrayStatus = true;
			NormalArrayStatus = false;
			// The array is pinned so the GC cannot move it while OpenGL holds its address.
			// glDrawArrays reads client arrays during the call, so freeing the handle after
			// drawing is enough.
			System.Runtime.InteropServices.GCHandle vertexesPinned = System.Runtime.InteropServices.GCHandle.Alloc(vertexList, System.Runtime.InteropServices.GCHandleType.Pinned);
			GL.glVertexPointer(3, VertexPointerType.Double, 0, vertexesPinned.AddrOfPinnedObject());
			GL.glDrawArrays(mainBeginMode, 0, vertexList.Length);
			if (auxBeginMode != OpenGL.BeginMode.Undefined)
			{
				// if There is aux drawing Mode draw vertexes with aux mode
				GL.glDrawArrays(auxBeginMode, 0, vertexList.Length);
			}
			vertexesPinned.Free();
		}

		/// <summary>
		/// Performs drawing vertex array with OpenGL functions
		/// </summary>
		/// <param name="vertexList">Vertex array</param>
		/// <param name="pnts">Vertex array length for drawing with glDrawArrays function</param>
		/// <param name="mainBeginMode">Main drawing mode</param>
		/// <param name="color">Vertex array color</param>
		void DrawPolyPolyLine(Vector3d[] vertexList, int[] pnts, OpenGL.BeginMode mainBeginMode, Color4 color)
		{
			if (vertexList.Length == 0) return;

			// set color state
			GL.glColor4f(color.R, color.G, color.B, color.A);
			System.Runtime.InteropServices.GCHandle vertexesPinned = System.Runtime.InteropServices.GCHandle.Alloc(vertexList, System.Runtime.InteropServices.GCHandleType.Pinned);
			GL.glVertexPointer(3, VertexPointerType.Double, 0, vertexesPinned.AddrOfPinnedObject());
			// glMultiDrawArrays is an extension and can be null. When it is, each run is drawn
			// with its own glDrawArrays call.
			if (GL.Extensions.glMultiDrawArrays != null)
			{
				int[] first = new int[pnts.Length];
				int F = 0;
				// Start offsets are running sums of the counts. For example, counts {3, 2, 4} give
				// first = {0, 3, 5}, covering the vertices 0..8.
				for (int i = 0; i < pnts.Length; i++)
				{
					first[i] = F; F += pnts[i];
				}
				System.Runtime.InteropServices.GCHandle firstPinned = System.Runtime.InteropServices.GCHandle.Alloc(first, System.Runtime.InteropServices.GCHandleType.Pinned);
				System.Runtime.InteropServices.GCHandle countPinned = System.Runtime.InteropServices.GCHandle.Alloc(pnts, System.Runtime.InteropServices.GCHandleType.Pinned);
				GL.Extensions.glMultiDrawArrays(mainBeginMode, firstPinned.AddrOfPinnedObject(), countPinned.AddrOfPinnedObject(), first.Length);
				firstPinned.Free();
				countPinned.Free();
			}
			else
			{
				int first = 0;
				for (int i = 0; i < pnts.Length; i++)
				{
					// In the fallback path the first count of zero or below ends drawing, and any
					// runs after it are skipped. The multi-draw path has no such stop.
					if (pnts[i] <= 0) break;	// No more data
					GL.glDrawArrays(mainBeginMode, first, pnts[i]);
					first += pnts[i];
				}
			}
			vertexesPinned.Free();
		}

		/// <summary>
		/// Performs drawing vertex array with OpenGL functions for two main editors modes
		/// without changing of global vertex state
		/// </summary>
		void DrawPolyPolyLine(DynamicArray<Vector3d> vertexList, DynamicArray<int> indexArray, OpenGL.BeginMode mainBeginMode, Color4 color)
		{
			// The int array is used as an index list for glDrawElements, not as run lengths. Every
			// entry must be a valid 0-based position in vertexList.
			DrawIndexedElements(vertexList.GetBuffer(), indexArray.GetBuffer(), mainBeginMode, color);
		}

		/// <summary>
		/// Performs drawing vertex array with OpenGL functions for two main editors modes
		/// without changing of global vertex state
		/// </summary>
		void DrawIndexedElements(Vector3d[] vertexList, int[] indexArray, OpenGL.BeginMode mainBeginMode, Color4 color)
		{
			System.Runtime.InteropServices.GCHandle indexGcHandle = System.Runtime.InteropServices.GCHandle.Alloc(indexArray, System.Runtime.InteropServices.GCHandleType.Pinned);
			System.Runtime.InteropServices.GCHandle vertGcHandle = System.Runtime.InteropServices.GCHandle.Alloc(vertexList, System.Runtime.InteropServices.GCHandleType.Pinned);
			VertexArrayStatus = true;
			GL.glColor4f(color.R, color.G, color.B, color.A);
			// Vertex array state and arrays should be set before
			GL.glVertexPointer(3, VertexPointerType.Double, 0, vertGcHandle.AddrOfPinnedObject());
			// Draw ver array by given mode
			GL.glDrawElements(mainBeginMode, indexArray.Length, IndexElementsType.UnsignedInt, indexGcHandle.AddrOfPinnedObject());
			// Free the gc handle
			indexGcHandle.Free();
			vertGcHandle.Free();
		}

		void DrawPolyPolyLine(DynamicArray<Vector3d> vertexList, DynamicArray<Vector3d> normals, OpenGL.BeginMode mainBeginMode, Color4 color)
		{
			if (vertexList.Length == 0)
				return;

			// The normal and vertex buffers are pinned together and matched by position. Normals
			// must have at least as many entries as vertexList.
			System.Runtime.InteropServices.GCHandle normalsGcHandle = System.Runtime.InteropServices.GCHandle.Alloc(normals.GetBuffer(), System.Runtime.InteropServices.GCHandleType.Pinned);
			System.Runtime.InteropServices.GCHandle vertGcHandle = System.Runtime.InteropServices.GCHandle.Alloc(vertexList.GetBuffer(), System.Runtime.InteropServices.GCHandleType.Pinned);
			NormalArrayStatus = true;
			VertexArrayStatus = true;
			GL.glColor4f(color.R, color.G, color.B, color.A);
			GL.glNormalPointer(NormalPointerType.Double, 0, normalsGcHandle.AddrOfPinnedObject());
			GL.glVertexPointer(3, VertexPointerType.Double, 0, vertGcHandle.AddrOfPinnedObject());
			GL.glDrawArrays(mainBeginMode, 0, vertexList.Length);
			vertGcHandle.Free();
			normalsGcHandle.Free();
		}

		/// <summary>
		/// Performs drawing of triangles list
		/// </summary>
		/// <param name="vertexList">Vertex array</param>
		/// <param name="indexList">Vertex indeces by the triangles</param>
		/// <param name="normals">Vertex normals</param>
		/// <param name="mainBeginMode">Main drawing mode</param>
		/// <param name="color">Vertex array color</param>
		void DrawPolyPolyLine(DynamicArray<Vector3d> vertexList, DynamicArray<int> indexList, DynamicArray<Vector3d> normals, OpenGL.BeginMode mainBeginMode, Color4 color)
		{
			System.Runtime.InteropServices.GCHandle normalsPinned = System.Runtime.InteropServices.GCHandle.Alloc(normals.GetBuffer(), System.Runtime.InteropServices.GCHandleType.Pinned);
			NormalArrayStatus = true;
			GL.glNormalPointer(NormalPointerType.Double, 0, normalsPinned.AddrOfPinnedObject());
			// Normals are enabled here, and the indexed draw that follows reads them through the
			// same index list as the vertices.
			DrawPolyPolyLine(vertexList, indexList, mainBeginMode, color);
			normalsPinned.Free();
		}

		/// <summary>
		/// Gets visible box in current transformations
		/// </summary>
		/// <returns></returns>
		protected DRect GetEmptyBounds()
		{
			return DRect.Empty;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="Ent"></param>
		/// <returns></returns>
		protected override RectangleF GetVisibleBox(CADEntity Ent)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="Ent"></param>
		/// <returns></returns>
		protected override CADPresenter.CADViewMode IsInViewVolume(CADEntity Ent)
		{
			// Every entity is reported as drawable. No view-volume culling happens in this
			// painter.
			return CADPresenter.CADViewMode.Draw;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="Ent"></param>
		/// <param name="graph"></param>
		protected override void DrawEntity(CADEntity Ent, System.Drawing.Graphics graph)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		protected override void SetSelectedStyle(object sender)
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		internal DRect FitViewToSize(Size size)
		{
			//set screen size
			DRect SaveRc = CadImage.CurrentLayout.Box;
			// Here the window aspect ratio multiplies the box extent, while SetView divides by it
			// in the same case. The two methods fit the box differently for the same window.
			double wy1 = SaveRc.Width / SaveRc.Height;
			double wy2 = (double)size.Width / (double)size.Height;
			double Wy, Wx;
			if (wy1 > 1)
			{
				Wy = (SaveRc.top + SaveRc.bottom) / 2.0;
				SaveRc.top = Wy + SaveRc.Width * wy2 / 2.0;
				SaveRc.bottom = Wy - SaveRc.Width * wy2 / 2.0;
			}
			else
			{
				Wx = (SaveRc.right + SaveRc.left) / 2.0;
				SaveRc.left = Wx - SaveRc.Height * wy2 / 2.0;
				SaveRc.right = Wx + SaveRc.Height * wy2 / 2.0;
			}

			// The window size is stored on the image as the visible area, for other code to use.
			CadImage.visibleArea = new SizeF((float)size.Width, (float)size.Height);

			return SaveRc;
		}

		/// <summary>
		/// 
		/// </summary>
		void SetViewPort()
		{
			// Set Material color
			if (material.AmbientLight != null && material.DiffuseReflection != null)
			{
				GL.glDisable(EnableCap.ColorMaterial);
				GL.glMaterialfv(MaterialFace.Front, MaterialParameter.Diffuse, material.DiffuseReflection);
				GL.glMaterialfv(MaterialFace.Front, MaterialParameter.Ambient, material.AmbientLight);
			}
			GL.glMaterialfv(MaterialFace.Front, MaterialParameter.Specular, material.SpecularHighlight);
			GL.glMaterialf(MaterialFace.Front,MaterialParameter.Shininess, material.Shininess);
		}

		/// <summary>
		/// 
		/// </summary>
		void SetView()
		{
			// Projection, lights and the modelview reset run only while NeedSetView is set. After
			// this block, pan and zoom changes made to the modelview stay in place from frame to
			// frame.
			if (NeedSetView)
			{
				DRect SaveRc = CadImage.CurrentLayout.Box;
				SaveRc.TransRectCorners(Transform.matrix);

				// The layout box is widened along one axis to fit the window's aspect ratio, so
				// the drawing is not stretched. For example, a 200×100 box (2.0) in an 800×600
				// window (1.333) takes the else branch, and its height grows to 200 / 1.333 = 150.
				double wy1 = SaveRc.Width / SaveRc.Height;
				double wy2 = (double)oSize.Width / (double)oSize.Height;
				double Wy, Wx;
				if (wy1 < wy2)
				{
					Wx = (SaveRc.right + SaveRc.left) / 2.0;
					SaveRc.left = Wx - SaveRc.Height * wy2 / 2.0;
					SaveRc.right = Wx + SaveRc.Height * wy2 / 2.0;
				}
				else
				{
					Wy = (SaveRc.top + SaveRc.bottom) / 2.0;
					SaveRc.top = Wy + SaveRc.Width / wy2 / 2.0;
					SaveRc.bottom = Wy - SaveRc.Width / wy2 / 2.0;
				}
				double z_far = Math.Max(SaveRc.z1, SaveRc.z2);
				double z_near = Math.Min(SaveRc.z1, SaveRc.z2);

				//set view volume to match traslated figure
				double mDistance = DPoint.Distance(SaveRc.TopLeft, SaveRc.BottomRight);

				GL. glMatrixMode(MatrixMode.Projection);
				GL. glLoadIdentity();
				// glOrtho takes near and far as distances along −z, which is why the box z limits
				// are negated. The extra mDistance and 1.0 of margin keep thin or flat drawings
				// from being clipped.
				GL.glOrtho(SaveRc.left, SaveRc.right, SaveRc.bottom, SaveRc.top,
					-(z_near - 1.0 - mDistance),
					-(z_far + 1.0 + mDistance * 2));

				GL.glMatrixMode(MatrixMode.Modelview);
				GL.glLoadIdentity();

				//set Z-axis location, sense and depth representation
				GL.glEnable(EnableCap.DepthTest);
				GL.glDepthFunc(DepthFunction.Lequal);
				// Clockwise front faces match the winding that BuildQuadIndices produces.
				GL.glFrontFace(FrontFaceDirection.Cw);

				GL.glTranslated(0.0, 0.0, mDistance);
				LightStatus = true;

				NeedSetView = false;

				GL.glLightModelfv(LightModelParameter.LightModelAmbient, Light_ModelAmbient);
				GL.glLightModelf(LightModelParameter.LightModelLocalViewer, 0.3f);

				// The positions carry w = 1 as the fourth component, which makes these
				// positional lights. The offsets scale with the
				// drawing size, so the lighting looks the same at any model extent.
				float[] light1Position = new float[4];
				float[] light2Position = new float[4];
				light1Position[3] = 1.0f;
				light2Position[3] = 1.0f;
				light1Position[0] = (float)(CadImage.lightSource.X - mDistance / 3.0); light1Position[1] = (float)(CadImage.lightSource.Y + mDistance / 3.0); light1Position[2] = (float)(CadImage.lightSource.Z - mDistance);
				light2Position[0] = (float)(CadImage.lightSource.X - mDistance / 2.0); light2Position[1] = (float)(CadImage.lightSource.Y + mDistance / 2.0); light2Position[2] = (float)(CadImage.lightSource.Z - mDistance);

				//Light source 0
				GL.glLightfv(LightName.Light0, LightParameter.Ambient, Light_Ambient);
				GL.glLightfv(LightName.Light0, LightParameter.Specular, Light_Specular);
				GL.glLightfv(LightName.Light0, LightParameter.Diffuse, Light_Diffuse);

				//Light source 1
				GL.glLightfv(LightName.Light1, LightParameter.Position, light1Position);
				GL.glLightfv(LightName.Light1, LightParameter.Ambient, Light_Ambient);
				GL.glLightfv(LightName.Light1, LightParameter.Specular, Light_Ambient);
				GL.glLightfv(LightName.Light1, LightParameter.Diffuse, Light_Diffuse1);

				//Light source 2
				GL.glLightfv(LightName.Light2, LightParameter.Position, light2Position);
				GL.glLightfv(LightName.Light2, LightParameter.Ambient, Light_Ambient);
				GL.glLightfv(LightName.Light2, LightParameter.Specular, Light_Specular);
				GL.glLightfv(LightName.Light2, LightParameter.Diffuse, Light_Ambient);

				// ColorMaterial is turned back on so that glColor values drive the material.
				// SetViewPort turns it off again when material colours are given.
				GL.glEnable(EnableCap.ColorMaterial);
			}
		}

        /// <summary>
        /// Builds the triangle index list for a three or four vertex face
        /// </summary>
        /// <param name="InPoints">Face vertices</param>
        /// <returns></returns>
        protected DynamicArray<int> BuildQuadIndices(DynamicArray<Vector3d> InPoints)
        {
            DynamicArray<int> Indeces = null;
            // A face whose fourth point equals its third is treated as a triangle stored in four
            // slots. InPoints must hold at least four entries even for triangles.
            bool mode4Poly = (InPoints[3] != InPoints[2]); // Is the polygon has 4 vertices
            if (mode4Poly)
            {
				Indeces = new DynamicArray<int>(6);
				// The quad is split along the 1–3 diagonal into triangles (0, 1, 3) and (1, 3, 2).
				Indeces.AddRange(new int[] { 0, 1, 3, 1, 3, 2 });

                // The sign of the z component of the cross product gives the screen-plane winding
                // of each triangle. Swapping two indices flips it, so all faces end up wound one
                // way, as the Cw front-face setting in SetView expects.
                if (Vector3d.Cross(InPoints[1] - InPoints[0], InPoints[3] - InPoints[0]).Z > 0)
                {
                    int saveIndex = Indeces[1];
                    Indeces[1] = Indeces[2];
                    Indeces[2] = saveIndex;
                }
                if (Vector3d.Cross(InPoints[3] - InPoints[1], InPoints[2] - InPoints[3]).Z > 0)
                {
                    int saveIndex = Indeces[4];
                    Indeces[4] = Indeces[5];
                    Indeces[5] = saveIndex;
                }
            }
            else
            {
				Indeces = new DynamicArray<int>(3);
                Indeces.AddRange(new int[]{ 0, 1, 2});
                // The triangle test uses the edge order 2 then 1, so its sign is the reverse of
                // the quad tests, and that is why it swaps on < 0.
                if (Vector3d.Cross(InPoints[2] - InPoints[0], InPoints[1] - InPoints[0]).Z < 0)
                {
                    int saveIndex = Indeces[1];
                    Indeces[1] = Indeces[2];
                    Indeces[2] = saveIndex;
                }
			}
            return Indeces;
        }


        /// <summary>
        /// Adds the normal of the first triangle to every normal in the array
        /// </summary>
        /// <param name="InIndeces">Vertex indices</param>
        /// <param name="InPoints">Vertices</param>
        /// <param name="normals">Normals to accumulate</param>
        protected void AccumulateFaceNormal(DynamicArray<int> InIndeces, DynamicArray<Vector3d> InPoints, Vector3d[] normals)
        {
			if (InIndeces.Length > 2)
			{
				// Only the first triangle of the index list sets the normal. It is normalised and
				// added to every entry in normals, whatever index each entry has.
				Vector3d[] mSpecialPnts = new Vector3d[]{  InPoints[InIndeces[1]] - InPoints[InIndeces[0]], InPoints[InIndeces[2]] - InPoints[InIndeces[0]] };
	            Vector3d vn = Vector3d.Cross(mSpecialPnts[0], mSpecialPnts[1]);
				vn.Normalize();
				for (int indexCnt = 0; indexCnt < normals.Length; indexCnt++)
				{
					normals[indexCnt] += vn;
				}
			}
        }

		/// <summary>
		/// Draws the layout
		/// </summary>
		/// <param name="e"></param>
		/// <param name="Rect"></param>
		/// <param name="visibleRegion"></param>
		public override void Draw(Graphics e, RectangleF Rect, Region visibleRegion)
		{
			CurrentRect = (DRect)Rect;
			try
			{
				try
				{
					if (CadImage.IsLocked)
						return;
					DRect drawRect = (DRect)Rect;
					try
					{
						ApplyScale((RectangleF)drawRect);
					}
					catch
					{
						return;
					}
					BeforeDraw(drawRect);
					if (CadImage.UseMaterial)
					{
						material = CadImage.CurrentLayout.blocks[0].mtl;
						SetViewPort();
					}
					// Drawing runs only after ApplyScale succeeds. If ApplyScale throws, the
					// method returns without drawing, but the finally block still swaps buffers.
					DrawEnt("CAD Import .NET - evaluation only");
					AfterDraw(drawRect);
				}
				catch (Exception ex)
				{
					// Drawing errors are shown in a message box instead of being thrown, so the
					// paint call returns normally.
					MessageBox.Show(ex.Message, "Error in Draw method");
				}
			}
			finally
			{
				// Swapping buffers in finally presents a frame on every path out of Draw,
				// including the IsLocked early return and a caught exception.
				WGL.wglSwapBuffers(oDevice);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="rect"></param>
		/// <param name="clipRect"></param>
		internal override void SetVisibleRect(DRect rect, RectangleF clipRect)
		{
		}

        /// <summary>
        /// Вычисляет вектор нормали к трехмерному треугольнику.
        /// </summary>
        /// <param name="points">вершины треугольника.</param>
        /// <returns></returns>
        protected Vector3d ComputeFaceNormal(int[] triangle, DynamicArray<Vector3d> points)
        {
            Vector3d vec = points[triangle[1]] - points[triangle[0]];
            Vector3d vec2 = points[triangle[2]] - points[triangle[0]];
            return Vector3d.Cross(vec, vec2);
        }

		/// <summary>
		/// Adds the face normal to each vertex normal of the face
		/// </summary>
		/// <param name="firstIndex">Position of the face in the index list</param>
		/// <param name="mode4Poly">Whether the face has 4 vertices</param>
		/// <param name="indList">Index list</param>
		/// <param name="normals">Vertex normals</param>
		/// <param name="normal">Face normal</param>
		protected void AccumulateNormal(int firstIndex, bool mode4Poly, System.Collections.Generic.List<int> indList, DynamicArray<Vector3d> normals, Vector3d normal)
		{
			int count = 3;
			if (mode4Poly)
			{
				count++;
			}
			for (int i1 = 0; i1 < count; i1++)
			{
				// The same 1-based, sign-dropping conversion as in AddFaceNormals is used here.
				// Four entries are read for a quad and three for a triangle.
				int vertexIndex = Math.Abs(indList[firstIndex + i1]) - 1;
				normals[vertexIndex] = normals[vertexIndex] + normal;
			}
		}

        /// <summary>
        /// Calculates index list for triangulated polyline
        /// along with with main 2 point triangles it also includes 
        /// additional 1 point triangles in calculated
        /// </summary>
        /// <param name="indList">index array</param>
        /// <param name="j">face index in array</param>
        /// <returns></returns>
        protected void AddFaceNormals(System.Collections.Generic.List<int> indList, 
            int j, 
            DynamicArray<int> indices, 
            DynamicArray<Vector3d> points, 
            DynamicArray<Vector3d> normals)
        {
			int[] triangle = null;
			int iPos = 4 * j;
            // Each face takes four slots in indList. A fourth value of 0, or one equal to the
            // first, means the face has three vertices.
            bool mode4Poly = (indList[iPos + 3] != 0) && (indList[iPos + 3] != indList[iPos + 0]); // Is the polygon has 4 vertices
            if (mode4Poly)
            {
				triangle = new int[6];
            }
			else
			{
				triangle = new int[3];
			}
			// Calculate indexes of three points 
			triangle[0] = Math.Abs(indList[iPos + 0]) - 1;
			triangle[1] = Math.Abs(indList[iPos + 1]) - 1;
			triangle[2] = Math.Abs(indList[iPos + 2]) - 1;

			if (mode4Poly)
			{
				// The second triangle (0, 2, 3) shares the 0–2 diagonal with the first.
				triangle[3] = Math.Abs(indList[iPos + 0]) - 1;
				triangle[4] = Math.Abs(indList[iPos + 2]) - 1;
				triangle[5] = Math.Abs(indList[iPos + 3]) - 1;
			}

            // calculate triangle normal
            Vector3d normal = ComputeFaceNormal(triangle, points);
			normal.Normalize();

			// Add triangle normal for each vertex
			AccumulateNormal(iPos, mode4Poly, indList, normals, normal);

			// calculate indeces
			indices.AddRange(triangle);
			triangle = null;
		}

		void NormalizeNormals(Vector3d[] normals)
		{
			for (int iCnt = 0; iCnt < normals.Length; iCnt++)
			{
				normals[iCnt].Normalize();
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="first"></param>
		/// <param name="last"></param>
		/// <param name="maxIndex"></param>
		/// <param name="indexList"></param>
		protected override void AddEdge(int first, int last, int maxIndex, object indexList)
		{
			DynamicArray<int> lst = indexList as DynamicArray<int>;
			// first must be a positive 1-based index. last may carry a sign, and only its
			// magnitude is checked against maxIndex. A zero for either one adds no edge.
			if (lst == null || first <= 0 || last == 0 || first > maxIndex || Math.Abs(last) > maxIndex)
				return;

			// Both ends are converted to 0-based indices, so the list can go straight to
			// glDrawElements.
			lst.Add(first - 1);
			lst.Add(Math.Abs(last) - 1);
		}

		private void ShowInformation(string message)
		{
			MessageBox.Show(message, "Information", MessageBoxButtons.OK);
		}


		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="aName"></param>
		/// <param name="aCurRect"></param>
		public override void ExportToMetafile(string aName, DRect aCurRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="aCurRect"></param>
		protected override void ExportToMetafile(Stream stream, DRect aCurRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

    	/// <summary>
		/// 
		/// </summary>
		/// <param name="aName"></param>
		/// <param name="aCurRect"></param>
		/// <param name="clipRect"></param>
		public override void ExportToMetafile(string aName, DRect aCurRect, Rectangle clipRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="aName"></param>
		/// <param name="aCurRect"></param>
		/// <param name="clipRect"></param>
		/// <param name="callGetExtents"></param>
		public override void ExportToMetafile(string aName, DRect aCurRect, Rectangle clipRect, bool callGetExtents)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="AName"></param>
		/// <param name="AAxis"></param>
		/// <param name="PtCntr"></param>
		/// <param name="graph"></param>
		/// <param name="aPen"></param>
		/// <param name="aBrush"></param>
		protected override void DrawAxis(string AName, DPoint AAxis, Vector3d PtCntr, Graphics graph, System.Drawing.Pen aPen, System.Drawing.Brush aBrush)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="aSt"></param>
		/// <param name="curRect"></param>
		public override void SaveToStream(Stream aSt, ImageFormat ImgFormat, DRect curRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

	    /// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="aSt"></param>
		/// <param name="curRect"></param>
		public override void SaveToStream(Stream aSt, ImageFormat ImgFormat, DRect curRect, System.Drawing.Imaging.PixelFormat pixelFormat)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="curRect"></param>
		public override void SaveImageToClipboard(DRect curRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="curRect"></param>
		public override void SaveImageToClipboard(DRect curRect, System.Drawing.Imaging.PixelFormat pixelFormat)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

	    /// <summary>
		/// 
		/// </summary>
		/// <param name="curRect"></param>
		/// <param name="clipRect"></param>
		public override void SaveImageToClipboard(DRect curRect, Rectangle clipRect)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="curRect"></param>
		/// <param name="clipRect"></param>
		public override void SaveImageToClipboard(DRect curRect, Rectangle clipRect, System.Drawing.Imaging.PixelFormat pixelFormat)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="curRect"></param>
		/// <param name="rect"></param>
		/// <param name="e"></param>
		public override void SaveToFile(string FileName, ImageFormat ImgFormat, DRect curRect, RectangleF rect, Graphics e)
		{
			ShowInformation("This function is not available in the current drawing system");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="curRect"></param>
		/// <param name="rect"></param>
		/// <param name="e"></param>
		public override void SaveToFile(string FileName, ImageFormat ImgFormat, DRect curRect, System.Drawing.Imaging.PixelFormat pixelFormat, RectangleF rect, Graphics e)
		{
			ShowInformation("This function is not available in the current drawing system");
		}
		
		/// <summary>
		/// Transforms the rectangle corners and sets its Z range
		/// from the matrix translation.
		/// </summary>
		void TransRectCoords(ref DRect rectangle, CADMatrix aMatrix)
		{
			rectangle.TransRectCorners(aMatrix);
			// z1 and z2 are both set from the matrix translation's z, so the rectangle has zero
			// depth at that offset.
			rectangle.z1 = aMatrix[3, 2];
			rectangle.z2 = aMatrix[3, 2];
		}

		/// <summary>
		/// Draws a polypolyline onto a display.
		/// </summary>
		/// <param name="intPoints">– An array of structures that represents the 
		/// points to connect for all the polylines in the array.</param>
		/// <param name="counts">An array of integers that contains the number 
		/// of points for each polyline in the array.</param>
		/// <param name="allClosed">defines whether add the break data to end of each line parts</param>
		public override void DrawPolyPolyLine(Vector3d[] intPoints, int[] counts, bool allClosed)
		{
			OpenGL.BeginMode mode = OpenGL.BeginMode.LineStrip;
			if (allClosed)
			{
				mode = OpenGL.BeginMode.LineLoop;
			}
			// arrays for drawing
			DrawPolyPolyLine(intPoints, counts, mode, (Color4)CurrentPen);
		}
		/// <summary>
		/// Draws a polyline onto a display.
		/// </summary>
		/// <param name="points">– An array of structures that represents the 
		/// points to connect.</param>
		/// <param name="closed">defines whether the polyline is closed</param>
		public override void DrawPolyline(Vector3d[] points, bool closed)
		{
			DrawPolyPolyLine(points, closed ? OpenGL.BeginMode.LineLoop : OpenGL.BeginMode.LineStrip, OpenGL.BeginMode.Undefined, (Color4)CurrentPen);
		}

		/// <summary>
		/// Fills a set of polypolygons onto a display.
		/// </summary>
		/// <param name="intPoints">– An array of structures that represents the 
		/// points to connect for all the polylines in the array.</param>
		/// <param name="counts">An array of integers that contains the number 
		/// of points for each polyline in the array.</param>
		public override void FillPolyPolyLine(Vector3d[] intPoints, int[] counts)
		{
			OpenGLTesselator tes = new OpenGLTesselator(intPoints, counts);
			try
			{
				tes.TessWindingRule = TessWinding.TessWindingOdd;
				tes.Tesselate();
				if (tes.vertexTess.Length > 0)
				{
					DrawPolyPolyLine(tes.vertexTess, tes.mode, OpenGL.BeginMode.Undefined, new Color4(CurrentEntity.Color));
				}
			}
			finally
			{
				tes.Dispose();
				tes = null;
			}
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="Points"></param>
		internal override void DrawPolyFaces(DynamicArray<Vector3d> Points, DynamicArray<int> IndicesList, DynamicArray<Vector3d> Normals)
		{
			// Without normals, lit shading cannot be done here, so the base painter handles the
			// faces.
			if (Normals == null || Normals.Length == 0)
			{
				base.DrawPolyFaces(Points, IndicesList, Normals);
				return;
			}
			// Faces are shaded first using the per-vertex normals. The same index list is then
			// drawn again as closed outlines over them.
			DrawPolyPolyLine(Points, IndicesList, Normals, OpenGL.BeginMode.Triangles, new Color4(CurrentEntity.Color));
			// Draw the osculatory path of the wire
			NormalArrayStatus = false;
			DrawIndexedElements(Points.GetBuffer(), BuildEdgeIndices(IndicesList), OpenGL.BeginMode.Lines, (Color4)CurrentPen);
		}

		private int[] BuildEdgeIndices(DynamicArray<int> triangles)
		{
			int count = triangles.Length / 3;
			int[] edges = new int[count * 6];
			for (int i = 0; i < count; i++)
			{
				int a = triangles[3 * i];
				int b = triangles[3 * i + 1];
				int c = triangles[3 * i + 2];
				edges[6 * i] = a; edges[6 * i + 1] = b;
				edges[6 * i + 2] = b; edges[6 * i + 3] = c;
				edges[6 * i + 4] = c; edges[6 * i + 5] = a;
			}
			return edges;
		}

	    /// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public override Vector3d Add_T(Vector3d p1, Vector3d p2)
		{
			return p1 + p2;
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public override Vector3d Sub_T(Vector3d p1, Vector3d p2)
		{
			return p1 - p2;
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public override bool IsEqual_T(Vector3d p1, Vector3d p2)
		{
			return p1.Equals(p2);
		}

		/// <summary>
		/// 
		/// 
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public override Vector3d ConvertTo_T(DPoint p)
		{
			// The z value is always 0 here. Any z in the DPoint is dropped.
			return new Vector3d(p.X, p.Y, 0);
		}
	}
}
