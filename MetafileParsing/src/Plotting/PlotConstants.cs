/*
 * Shared constants for plotter-file handling: default page size in plotter steps, dash patterns,
 * control and separator characters, PJL keywords, colour palettes and bits-per-pixel values.
 */
using System;
using System.Drawing;
using CADImport;

namespace Plotting
{
	internal abstract class PlotConstants
	{
        /// <summary>
        /// 8128 = 8 × 1016 and 10160 = 10 × 1016 in HPGLSteps units.
        /// </summary>
        public const double defPageWidth = 8128d;
        public const double defPageHeight = 10160d;

        /// <summary>
        /// Names of the CAD sections used by the plotting code.
        /// </summary>
        public static readonly string[] SectionName = new string[]{
            "TABLES", "BLOCKS", "ENTITIES", "LTYPE", "LAYERS", "STYLE", "DIMSTYLE", "BLOCK_RECORD" };

        /// <summary>
        /// Seventeen patterns whose values alternate positive and negative, with 0 between
        /// negatives in several of them.
        /// </summary>
        public static readonly float[][] LineTypeBase = new float[][] {
        new float[] {0.25f, -0.1f, 0f, -0.1f, 0.1f, -0.1f, 0f, -0.1f},
        new float[] {0.35f, -0.1f, 0f, -0.1f, 0f, -0.1f},
        new float[] {0.25f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f},
        new float[] {0.35f, -0.1f, 0.1f, -0.1f},
        new float[] {0.4f, -0.1f, 0f, -0.1f},
        new float[] {0.35f, -0.3f},
        new float[] {0.25f, -0.5f},
        new float[] {0f, -1f},
        new float[] {0f, -1f},
        new float[] {0f, -1f},
        new float[] {0.5f, -0.5f},
        new float[] {0.7f, -0.3f},
        new float[] {0.8f, -0.1f, 0f, -0.1f},
        new float[] {0.7f, -0.1f, 0.1f, -0.1f},
        new float[] {0.5f, -0.1f, 0.1f, -0.1f, 0.1f, -0.1f},
        new float[] {0.7f, -0.1f, 0f, -0.1f, 0f, -0.1f},
        new float[] {0.5f, -0.1f, 0f, -0.1f, 0.1f, -0.1f, 0f, -0.1f}
    };


		public const int hpMaxPens = 256;
		public const int HPGLSteps = 1016;

		/// <summary>
		/// ESC control character.
		/// </summary>
		public const char EscapeChar = (char)27;
		public const char SeparatorChar = (char)64; // =    @
		public const char SecondarySeparatorChar = (char)59; // =  ;
        /// <summary>
        /// Delimiter sets used to end a token: ';', ESC and NUL here, and ';', ESC, space and comma
        /// in symbs3.
        /// </summary>
        public static readonly char[] symbs2 = new char[] { ';', EscapeChar, '\0' };
		public	static readonly char[] symbs3 = new char[] { ';', EscapeChar, ' ', ','};
		
		/// <summary>
		/// PJL variable names, plus the end-of-job keyword.
		/// </summary>
		public static readonly string[] PJLsConst = new string[] {"PAPERWIDTH","PAPERLENGTH","RESOLUTION","LANGUAGE","RENDERMODE","EOJ"};

        public const int maxBitmapSize = 3000;

        public static readonly Type[] TextClasses = new Type[]{
            typeof(CADText),
            typeof(CADMText)
        };
        /// <summary>
        /// Sixteen entries with each colour repeated, so indices 2k and 2k+1 give the same colour.
        /// </summary>
        public static readonly Color[] KcmyPalette = new Color[16] {
			Color.White, Color.White,
            Color.Aqua, Color.Aqua, Color.Fuchsia, Color.Fuchsia,
            Color.Blue, Color.Blue, Color.Yellow, Color.Yellow,
            Color.Lime, Color.Lime, Color.Red, Color.Red,
            Color.Black, Color.Black};
        public static readonly Color[] CmyPalette = new Color[8]{
            Color.White, Color.Aqua, Color.Fuchsia, Color.Blue, Color.Yellow,
            Color.Lime, Color.Red, Color.Black};
        public static readonly Color[] BlackPalette = new Color[2] { Color.White, Color.Black };
        /// <summary>
        /// Index 0 is CADConst.clNone, not a drawable colour.
        /// </summary>
        public static readonly Color[] RGB = new Color[8] {
            CADConst.clNone, Color.Red, Color.Lime, Color.Yellow, Color.Blue, Color.Fuchsia,
            Color.Aqua, Color.White};
        public static readonly Color[] StandardPalette = new Color[8] {
            Color.Black, Color.Blue, Color.Lime, Color.Aqua, Color.Red, Color.Purple, Color.Yellow, Color.White};
        /// <summary>
        /// Nine entries, looked up by index.
        /// </summary>
        public static readonly byte[] BitsPerPixel = { 1, 1, 4, 8, 16, 16, 24, 32, 32 };

    }
}
