/*
 * Holds wall reinforcement settings as serializable properties, plus a table of entries keyed by
 * wall thickness. Each table entry keeps its horizontal and vertical defaults and a spacing list
 * as text, and parses them on demand. The outer lookup methods find the first entry with a
 * matching thickness and pass on its parsed values. They fall back to fixed numbers when no entry
 * matches or the entry's text does not parse. Two spacing properties fall back to JLQMinSpace when
 * unset, and most other properties simply read and write a backing field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
	[Serializable]
	public class STWallConf : NotifyPropertyChangedBase
	{
		/// <summary>
		/// One row of the per-thickness table. Its text fields are stored as is and only
		/// interpreted by the Get methods below, which catch parse failures and never throw on bad
		/// text.
		/// </summary>
		[Serializable]
		public sealed class STWallBodyTableItem : NotifyPropertyChangedBase
		{
			/// <summary>
			/// Matches a single number of two or three digits, such as 150; neither 5 nor 1500
			/// matches.
			/// </summary>
			private static readonly Regex INPUT_REG = new Regex("^[0-9]{2,3}$");

			/// <summary>
			/// Matches one or more two- or three-digit numbers separated by commas with no spaces,
			/// such as 150,200.
			/// </summary>
			private static readonly Regex INPUT_REG_Space = new Regex("^[0-9]{2,3}(,[0-9]{2,3})*$");

			private int _wallBodyThickness;

			private string _defaultH;

			private string _defaultV;

			private string _spaces;

			public int WallBodyThickness
			{
				get
				{
					return this._wallBodyThickness;
				}
				set
				{
					this._wallBodyThickness = value;
				}
			}

			public string DefaultH
			{
				get
				{
					return this._defaultH;
				}
				set
				{
					this._defaultH = value;
				}
			}

			public string DefaultV
			{
				get
				{
					return this._defaultV;
				}
				set
				{
					this._defaultV = value;
				}
			}

			public string Spaces
			{
				get
				{
					return this._spaces;
				}
				set
				{
					this._spaces = value;
				}
			}

			/// <summary>
			/// Drops the first character of the text before '@' and parses the rest as d, then
			/// parses the digits after '@' as space: "X10@150" gives d 10 and space 150.
			/// NumberStyles.None allows digits only, so a sign, a space or a missing '@' throws,
			/// and the exception is swallowed. A null or unparsable string leaves d at 8 and space
			/// at 200, but if only the second part fails, d keeps its parsed value.
			/// </summary>
			public void GetDefaultH(out int d, out int space)
			{
				d = 8;
				space = 200;
				try
				{
					string[] array = this.DefaultH.Split(new char[]
					{
						'@'
					});
					d = int.Parse(array[0].Substring(1), NumberStyles.None);
					space = int.Parse(array[1], NumberStyles.None);
				}
				catch
				{
				}
			}

			/// <summary>
			/// Applies the same parsing as GetDefaultH to DefaultV, with the same 8 and 200
			/// fallbacks and the same partial-result behavior.
			/// </summary>
			public void GetDefaultV(out int d, out int space)
			{
				d = 8;
				space = 200;
				try
				{
					string[] array = this.DefaultV.Split(new char[]
					{
						'@'
					});
					d = int.Parse(array[0].Substring(1), NumberStyles.None);
					space = int.Parse(array[1], NumberStyles.None);
				}
				catch
				{
				}
			}

			/// <summary>
			/// Splits Spaces on commas and returns the numbers sorted ascending, keeping
			/// duplicates: "200,100,150" gives 100, 150, 200. A null string, or any empty or
			/// non-digit piece, as in "150,,200" or "150, 200", yields the fixed pair 150 and 200
			/// instead.
			/// </summary>
			public IList<int> GetSpaces()
			{
				string[] array = this.Spaces?.Split(new char[]
				{
					','
				});
				int[] values = null;
				if (array == null)
				{
					return new int[]
					{
						150,
						200
					};
				}
				try
				{
					// A single bad piece aborts the whole parse rather than being skipped, so one
					// typo discards every value in the list.
					values = Enumerable.ToArray<int>(Enumerable.Select<string, int>(array, (string s) => int.Parse(s, NumberStyles.None)));
				}
				catch
				{
					return new int[]
					{
						150,
						200
					};
				}
				if (values.Length == 0)
				{
					return new int[]
					{
						150,
						200
					};
				}
				// A parsed result is returned as a List, but every fallback is a fixed-size array,
				// so callers should not add to or remove from the returned IList.
				List<int> list = new List<int>(values);
				list.Sort((int x, int y) => x.CompareTo(y));
				return list;
			}
		}
		private double _zoom;

		private double _wallColumnCombinFactor;

		private double _wallBodyCombinFactor;

		private int _jlqLenGZ;

		private int _jlqLenYS;

		private int _jlqAZMinSpace;

		private int _jlq2OLongWhenThicknessSmallThen;

		private int _jlqLCMode;

		private int _jlqGZLengthMode;

		private int _jlqNoShortWhenThicknessMaxThen;

		private bool _isAllYSWhenStoreyYS = false;

		private double _ysUC;

		private int _jlqOLongSpace;

		private int _jlqOLongSpaceYS;

		private int _jlqLJStyle;

		private int _jlqLJStyleGZ;

		private bool _singleHoop180;

		private bool _isOLongCornerShowAsHole;

		private bool _isActiveEdgeConsiderBPT;

		private bool _sameDiamiter;

		private bool _hoopVMinWithOverlap;

		private bool _oneForDZJLQ;

		private int _hoopVSpaceMode;

		private int _hoopVSpaceMax;

		private Level _ysZJLevel;

		private Level _ysGJLevel;

		private Level _gzZJLevel;

		private Level _gzGJLevel;

		private RebarCollection _whYSZJ;

		private RebarCollection _whYSGJ;

		private RebarCollection _whGZZJ;

		private RebarCollection _whGZGJ;

		private bool _wallbodyNameWithLine2;

		private RebarCollection _whWallH;

		private RebarCollection _whWallV;

		private Level _wallHLevel;

		private Level _wallVLevel;

		private Level _wallLLevel;

		private int _wallDefaultLD;

		private int _wallDefaultLS_H;

		private int _wallDefaultLS_V;

		private int _wallSpaceModeHoleH;

		private int _wallSpaceModeHoleV;

		private ObservableCollection<STWallBodyTableItem> _wallbodyTable = new ObservableCollection<STWallBodyTableItem>();

		public double Zoom
		{
			get
			{
				return this._zoom;
			}
			set
			{
				this._zoom = value;
			}
		}

		public double WallBodyCombinFactor
		{
			get
			{
				return this._wallBodyCombinFactor;
			}
			set
			{
				this._wallBodyCombinFactor = value;
			}
		}

		public double WallColumnCombinFactor
		{
			get
			{
				return this._wallColumnCombinFactor;
			}
			set
			{
				this._wallColumnCombinFactor = value;
			}
		}

		public int JLQNoShortWhenThicknessMaxThen
		{
			get
			{
				return this._jlqNoShortWhenThicknessMaxThen;
			}
			set
			{
				this._jlqNoShortWhenThicknessMaxThen = value;
			}
		}

		public int JLQ2OLongWhenThicknessSmallThen
		{
			get
			{
				return this._jlq2OLongWhenThicknessSmallThen;
			}
			set
			{
				this._jlq2OLongWhenThicknessSmallThen = value;
			}
		}

		public int JLQLenGZ
		{
			get
			{
				return this._jlqLenGZ;
			}
			set
			{
				this._jlqLenGZ = value;
			}
		}

		public int JLQLenYS
		{
			get
			{
				return this._jlqLenYS;
			}
			set
			{
				this._jlqLenYS = value;
			}
		}

		public int JLQMinSpace
		{
			get
			{
				return this._jlqAZMinSpace;
			}
			set
			{
				this._jlqAZMinSpace = value;
			}
		}

		public int JLQLCMode
		{
			get
			{
				return this._jlqLCMode;
			}
			set
			{
				this._jlqLCMode = value;
			}
		}

		public int JLQGZLengthMode
		{
			get
			{
				return this._jlqGZLengthMode;
			}
			set
			{
				this._jlqGZLengthMode = value;
			}
		}

		public bool IsAllYSWhenStoreyIsYS
		{
			get
			{
				return this._isAllYSWhenStoreyYS;
			}
			set
			{
				this._isAllYSWhenStoreyYS = value;
			}
		}

		public double YSUc
		{
			get
			{
				return this._ysUC;
			}
			set
			{
				this._ysUC = value;
			}
		}

		public bool OneForDZJLQ
		{
			get
			{
				return this._oneForDZJLQ;
			}
			set
			{
				this._oneForDZJLQ = value;
			}
		}

		public int HoopVSpaceMode
		{
			get
			{
				return this._hoopVSpaceMode;
			}
			set
			{
				this._hoopVSpaceMode = value;
			}
		}

		public int HoopVSpaceMax
		{
			get
			{
				return this._hoopVSpaceMax;
			}
			set
			{
				this._hoopVSpaceMax = value;
			}
		}

		public bool HoopVMinWithOverlap
		{
			get
			{
				return this._hoopVMinWithOverlap;
			}
			set
			{
				this._hoopVMinWithOverlap = value;
			}
		}

		public RebarCollection WhYSZJ
		{
			get
			{
				return this._whYSZJ;
			}
			set
			{
				this._whYSZJ = value;
			}
		}

		public RebarCollection WhYSGJ
		{
			get
			{
				return this._whYSGJ;
			}
			set
			{
				this._whYSGJ = value;
			}
		}

		public RebarCollection WhGZZJ
		{
			get
			{
				return this._whGZZJ;
			}
			set
			{
				this._whGZZJ = value;
			}
		}

		public RebarCollection WhGZGJ
		{
			get
			{
				return this._whGZGJ;
			}
			set
			{
				this._whGZGJ = value;
			}
		}

		public Level LevelOfYSZJ
		{
			get
			{
				return this._ysZJLevel;
			}
			set
			{
				this._ysZJLevel = value;
			}
		}

		public Level LevelOfYSGJ
		{
			get
			{
				return this._ysGJLevel;
			}
			set
			{
				this._ysGJLevel = value;
			}
		}

		public Level LevelOfGZZJ
		{
			get
			{
				return this._gzZJLevel;
			}
			set
			{
				this._gzZJLevel = value;
			}
		}

		public Level LevelOfGZGJ
		{
			get
			{
				return this._gzGJLevel;
			}
			set
			{
				this._gzGJLevel = value;
			}
		}

		/// <summary>
		/// Returns JLQMinSpace while the stored value is zero or negative, so a stored 0 means
		/// "follow JLQMinSpace". For example, stored 0 with JLQMinSpace 100 reads as 100, and
		/// setting any positive value overrides the fallback.
		/// </summary>
		public int JLQOlongSpace
		{
			get
			{
				if (this._jlqOLongSpace > 0)
				{
					return this._jlqOLongSpace;
				}
				return this.JLQMinSpace;
			}
			set
			{
				this._jlqOLongSpace = value;
			}
		}

		/// <summary>
		/// Uses the same fallback to JLQMinSpace as JLQOlongSpace, but keeps its own field so the
		/// two settings can differ.
		/// </summary>
		public int JLQOlongSpaceYS
		{
			get
			{
				if (this._jlqOLongSpaceYS > 0)
				{
					return this._jlqOLongSpaceYS;
				}
				return this.JLQMinSpace;
			}
			set
			{
				this._jlqOLongSpaceYS = value;
			}
		}

		public bool SameDiameter
		{
			get
			{
				return this._sameDiamiter;
			}
			set
			{
				this._sameDiamiter = value;
			}
		}

		public int JLQLJStyle
		{
			get
			{
				return this._jlqLJStyle;
			}
			set
			{
				this._jlqLJStyle = value;
			}
		}

		public int JLQLJStyleGZ
		{
			get
			{
				return this._jlqLJStyleGZ;
			}
			set
			{
				this._jlqLJStyleGZ = value;
			}
		}

		public bool SingleHoop180
		{
			get
			{
				return this._singleHoop180;
			}
			set
			{
				this._singleHoop180 = value;
			}
		}

		public bool IsOLongCornerShowAsHole
		{
			get
			{
				return this._isOLongCornerShowAsHole;
			}
			set
			{
				this._isOLongCornerShowAsHole = value;
			}
		}

		public bool IsActiveEdgeConsiderBPT
		{
			get
			{
				return this._isActiveEdgeConsiderBPT;
			}
			set
			{
				this._isActiveEdgeConsiderBPT = value;
			}
		}

		public bool WallbodyNameWithLine2
		{
			get
			{
				return this._wallbodyNameWithLine2;
			}
			set
			{
				this._wallbodyNameWithLine2 = value;
			}
		}

		public RebarCollection WhWallH
		{
			get
			{
				return this._whWallH;
			}
			set
			{
				this._whWallH = value;
			}
		}

		public RebarCollection WhWallV
		{
			get
			{
				return this._whWallV;
			}
			set
			{
				this._whWallV = value;
			}
		}

		public Level WallHLevel
		{
			get
			{
				return this._wallHLevel;
			}
			set
			{
				this._wallHLevel = value;
			}
		}

		public Level WallVLevel
		{
			get
			{
				return this._wallVLevel;
			}
			set
			{
				this._wallVLevel = value;
			}
		}

		public Level WallLLevel
		{
			get
			{
				return this._wallLLevel;
			}
			set
			{
				this._wallLLevel = value;
			}
		}

		public int WallDefaultLD
		{
			get
			{
				return this._wallDefaultLD;
			}
			set
			{
				this._wallDefaultLD = value;
			}
		}

		public int WallDefaultLS_H
		{
			get
			{
				return this._wallDefaultLS_H;
			}
			set
			{
				this._wallDefaultLS_H = value;
			}
		}

		public int WallDefaultLS_V
		{
			get
			{
				return this._wallDefaultLS_V;
			}
			set
			{
				this._wallDefaultLS_V = value;
			}
		}

		public int WallSpaceModeHoleH
		{
			get
			{
				return this._wallSpaceModeHoleH;
			}
			set
			{
				this._wallSpaceModeHoleH = value;
			}
		}

		public int WallSpaceModeHoleV
		{
			get
			{
				return this._wallSpaceModeHoleV;
			}
			set
			{
				this._wallSpaceModeHoleV = value;
			}
		}

		public ObservableCollection<STWallBodyTableItem> WallbodyTable
		{
			get
			{
				// Replaces a null field with an empty collection and stores it back. Callers
				// therefore always get a non-null collection, and any items they add are kept.
				return this._wallbodyTable = (this._wallbodyTable ?? new ObservableCollection<STWallBodyTableItem>());
			}
		}

		/// <summary>
		/// Uses the first table entry whose thickness equals the argument exactly, so a later
		/// duplicate is ignored. With no match, it builds the OHoop from 8 and 200. Example: an
		/// entry for 200 with DefaultH "X10@150" gives OHoop(10, 150, 2).
		/// </summary>
		public OHoop GetWallBodyDefaultH(int thickness)
		{
			STWallBodyTableItem item = Enumerable.FirstOrDefault<STWallBodyTableItem>(this.WallbodyTable, (STWallBodyTableItem t) => t.WallBodyThickness == thickness);
			int d = 8;
			int space = 200;
			if (item != null)
			{
				item.GetDefaultH(out d, out space);
			}
			// The third OHoop argument is always 2 here, whatever the table holds.
			return new OHoop(d, space, 2);
		}

		/// <summary>
		/// Vertical counterpart of GetWallBodyDefaultH; it reads DefaultV from the same first
		/// matching entry.
		/// </summary>
		public OHoop GetWallBodyDefaultV(int thickness)
		{
			STWallBodyTableItem item = Enumerable.FirstOrDefault<STWallBodyTableItem>(this.WallbodyTable, (STWallBodyTableItem t) => t.WallBodyThickness == thickness);
			int d = 8;
			int space = 200;
			if (item != null)
			{
				item.GetDefaultV(out d, out space);
			}
			return new OHoop(d, space, 2);
		}

		/// <summary>
		/// Returns the matching entry's parsed spacing list. When no entry has this thickness, it
		/// returns 150 and 200, the same pair GetSpaces uses for unparsable text.
		/// </summary>
		public IList<int> GetWallBodySpaces(int thickness)
		{
			STWallBodyTableItem item = Enumerable.FirstOrDefault<STWallBodyTableItem>(this.WallbodyTable, (STWallBodyTableItem t) => t.WallBodyThickness == thickness);
			if (item != null)
			{
				return item.GetSpaces();
			}
			return new int[]
			{
				150,
				200
			};
		}
	}
}
