/*
 * Lays out a CADMText source as a row of CADText pieces inside a destination entity, with
 * wrapping, tabs, stacked fractions and optional table cell lines. Parse drives the process: it
 * seeds the height, width-factor and colour stacks, then calls ReadParams repeatedly to cut
 * stringVal into pieces from the shared index cursor. Each non-empty piece is added to dest, split
 * by MakeFraction when it is stacked text, and wrapped by DivisionString against destWidth, with
 * lenByRow holding the running row length. After the scan, LevelingString places rows vertically,
 * and later passes fix widths, divisions and tolerance grids. Parse must run first, because every
 * other method reads the dest, source, stringVal and stacks that it sets up.
 */
using System;
using System.Collections;
using System.Drawing;

namespace EntityProperties
{
	[Serializable]
    internal partial class MTextLayout
    {
        /// <summary>
        /// Markers that ReadParams switches on: backslash, pipe and newline start format codes,
        /// braces open and close groups, a semicolon ends a code, a caret starts a tab or paragraph
        /// code, and percent starts the cell separator.
        /// </summary>
        private const char Backslash = '\\';
        private const char Pipe = '|';
        private const char Semicolon = ';';
        private const char OpenBrace = '{';
        private const char CloseBrace = '}';
        private const char Space = ' ';
        private const char Caret = '^';
        private const char Comma = ',';
        private const char Dot = '.';
        private const char Percent = '%';
        private const float TwelfthFactor = 0.083330266f;
        public CADImport.CADConverter converter;
        public CADImport.CADEntity dest;
        public double destWidth;
        public CADImport.FontParams fontParams;
        /// <summary>
        /// Set by a "%%v" marker on an empty piece, and consumed by the next piece Parse adds: it
        /// becomes that piece's bbz.hasLine only when cells is non-null, then it is cleared.
        /// </summary>
        public bool hasLine;
        /// <summary>
        /// Read cursor into stringVal, shared by ReadParams, PUnicode and the StringParsing helpers
        /// that take it by reference; the cursor must only move forward.
        /// </summary>
        public int index;
        /// <summary>
        /// Width already used on the current row. DivisionString adds each piece's width to it, and
        /// it returns to 0 whenever a piece starts at X 0 or a split begins a new row.
        /// </summary>
        public double lenByRow;
        public int length;
        /// <summary>
        /// Stack of dest indexes, boxed as ints, that mark where a format level began; ReadParams
        /// and PUnicode push onto it, and a closing brace pops the top entry.
        /// </summary>
        public ArrayList levels;
        public ArrayList listCarry;
        /// <summary>
        /// Pen position; X is the left edge the next default piece gets, and after each added piece
        /// it becomes the right edge of the last entity in dest.
        /// </summary>
        public CADImport.CAD2DPoint pos;
        public CADImport.CADMText source;
        public string stringVal;
        /// <summary>
        /// Template parse state; CreateDefaultText clones it into every new piece, and Parse
        /// replaces it with a clone of the last piece's state so formatting carries forward.
        /// </summary>
        public TextParseState textParse;
        
        /// <summary>
        /// When non-null, this list receives every grid line made by CorrectTextByTolerance, and it
        /// enables "%%v" cell markers in ReadParams; the constructor leaves it null.
        /// </summary>
        public ArrayList cells;
        public Color cellColor;

        private bool tabPending;
        /// <summary>
        /// False inside a brace group and true after one closes; DivisionString shrinks the row by
        /// tabWidth only while it is true.
        /// </summary>
        private bool useAlignments;
        private double tabWidth;
        /// <summary>
        /// Format stacks whose current value is at index 0: an opening brace pushes a copy of the
        /// top value, and a closing brace pops, never below one entry, so the outer value returns
        /// when a group ends.
        /// </summary>
        private System.Collections.Generic.List<double> heights;
        private System.Collections.Generic.List<float> widthFactors;
        private System.Collections.Generic.List<Color> colors;
        /// <summary>
        /// Group flags that every closing brace resets; CreateDefaultText copies A and B into each
        /// new piece's bbs and bbt.
        /// </summary>
        private bool groupOptionA;
        private bool groupOptionB;
        /// <summary>
        /// Whether DivisionString wraps each added piece and Pstring runs after layout; Parse
        /// decides it from the box shape and also turns it on when paragraphs were counted.
        /// </summary>
        private bool wrapLines;
        private bool groupOptionC;
        private bool groupOptionD;
        /// <summary>
        /// Count of ^J codes seen so far; each new piece stores the current count in bct.
        /// </summary>
        private int paragraphCounter;
        /// <summary>
        /// Value written to bcr when a piece ends at a brace or at a "%%v" marker.
        /// </summary>
        internal int textKind;

        /// <summary>
        /// The three stacks start empty with capacity 1. Parse must insert the source values before
        /// CreateDefaultText reads index 0 of each stack, or that read throws.
        /// </summary>
        public MTextLayout(CADImport.CADConverter conv)
        {
            listCarry = new ArrayList();
            levels = new ArrayList();
            this.heights = new System.Collections.Generic.List<double>(1);
            this.widthFactors = new System.Collections.Generic.List<float>(1);
            this.colors = new System.Collections.Generic.List<Color>(1);
            this.groupOptionA = false;
            this.groupOptionB = false;
            this.groupOptionC = false;
            this.groupOptionD = false;
            this.paragraphCounter = 0;
            this.textKind = 0;
            this.converter = conv;
        }

        /// <summary>
        /// Horizontal extent of a piece, from the left and right edges of its bbb box.
        /// </summary>
        public double GetBoxWidth(CADImport.CADText text)
        {
            return text.bbb.right - text.bbb.left;
        }

        /// <summary>
        /// Measures the total horizontal span of all pieces in dest. Each piece is cast to CADText,
        /// so dest must hold only texts when this runs. Both edges of every box are tested against
        /// both the minimum and the maximum, so a box with left greater than right still widens the
        /// span. For example, boxes [0,5] and [4,12] give 12 - 0 = 12.
        /// </summary>
        public double GetDestWidth()
        {
            int num2;
            CADImport.CADText entity;
            // The starting values come from DRect.BadRect, and the first real edges that pass the
            // comparisons replace them.
            double left = CADImport.DRect.BadRect.left;
            double right = CADImport.DRect.BadRect.right;
            for (num2 = this.dest.Count - 1; num2 >= 0; num2--)
            {
                entity = (CADImport.CADText) this.dest.Entities[num2];
                if (left > entity.bbb.left)
                {
                    left = entity.bbb.left;
                }
                if (left > entity.bbb.right)
                {
                    left = entity.bbb.right;
                }
                if (right < entity.bbb.left)
                {
                    right = entity.bbb.left;
                }
                if (right < entity.bbb.right)
                {
                    right = entity.bbb.right;
                }
            }
            return (right - left);
        }

        /// <summary>
        /// Line height of a piece: the font's extent above the baseline plus its extent below it.
        /// </summary>
        public double GetTextHeight(CADImport.CADText text)
        {
            return (text.bbz.fontParams.above + text.bbz.fontParams.below);
        }

        /// <summary>
        /// Returns the X position where the piece starts after the tab codes counted in
        /// paragraphParams.t. If t is 0, the stored offset X is returned unchanged. Default tab
        /// stops fall every 4 × source height. When the first line has an indent (i negative,
        /// otherwise l), it counts as one extra stop before the explicit tabs. The method first
        /// skips stops that lie left of the piece's bbv.X, then takes the t-th stop from there.
        /// When no such stop exists, it falls back to default stops.
        /// </summary>
        public double GetTextTab(CADImport.CADText text)
        {
            double num2;
            int num5;
            double tabValue = text.bbz.offset.X;
            int tab = 0;
            bool flag = false;
            if (text.bbz.paragraphParams.t > 0)
            {
                double num3;
                // Default tab spacing; for example, a source height of 2.5 gives stops every 10
                // units.
                double num = 4.0 * this.source.Height;
                if (text.bbz.paragraphParams.i < 0.0)
                {
                    num2 = Math.Abs(text.bbz.paragraphParams.i);
                }
                else
                {
                    num2 = Math.Abs(text.bbz.paragraphParams.l);
                }
                bool firstLine = num2 > 0.0;
                tab = 0;
                // Walks the stops while GetTabValue reports a stop through flag and that stop is
                // still left of the piece. Each stop skipped this way moves the starting tab one
                // step right.
                while (tab < (text.bbz.paragraphParams.tabsCount + Convert.ToInt32(firstLine)))
                {
                    num3 = this.GetTabValue(tab, ref flag, text, firstLine, num2, num);
                    if (flag && (num3 < text.bbv.X))
                    {
                        flag = false;
                        tab++;
                    }
                    else
                    {
                        break;
                    }
                }
                if (flag)
                {
                    // A stop at or past the piece was found, so the method steps t - 1 further
                    // stops from it.
                    tabValue = this.GetTabValue(((tab + text.bbz.paragraphParams.t) - 1), ref flag, text, firstLine, num2, num);
                }
                if (!flag)
                {
                    // The last explicit stop lies beyond the piece, so it is rounded to a multiple
                    // of the default spacing, and the tabs not covered by explicit stops are added
                    // as default steps, always at least one. For example, spacing 10, last stop 23
                    // and t = 3 with two stops and no indent: 20 + 1×10 = 30.
                    if ((text.bbz.paragraphParams.tabsCount > 0) && (text.bbz.paragraphParams.tabs[text.bbz.paragraphParams.tabsCount - 1] > text.bbv.X))
                    {
                        num5 = text.bbz.paragraphParams.tabsCount;
                        num3 = num * Math.Round((text.bbz.paragraphParams.tabs[num5 - 1] / num));
                        int num6 = (text.bbz.paragraphParams.t - num5) - Convert.ToInt32(firstLine);
                        tabValue = ((num6 + Convert.ToInt32(num6 == 0)) * num) + num3;
                    }
                    else if (text.bbz.paragraphParams.isFirstLine || !text.bbz.paragraphParams.isFirstText)
                    {
                        // Otherwise the next default stop after bbv.X is used, plus t - 1 more.
                        // For example, X = 17, spacing 10 and t = 1 give (1 + 1) × 10 = 20.
                        num5 = ((int) Math.Floor(text.bbv.X / num)) + text.bbz.paragraphParams.t;
                        tabValue = num5 * num;
                    }
                }
            }
            return tabValue;
        }

        /// <summary>
        /// Rebuilds the pieces as a one-column table of rows, each 2 × source height tall, drawing
        /// the cell borders as CADLines into cells, which must be non-null. A row starts at a piece
        /// whose isFirstText is set and runs up to the next such piece. Row k spans Y from -2H·k
        /// down to -2H·(k+1), and its text baseline sits H/2 below the top. For example, with H = 1
        /// the second row spans -2 to -4 and its text Y is -2.5.
        /// </summary>
        public void CorrectTextByTolerance()
        {
            CADImport.CADText aData;
            int tabOffset;
            CADImport.CADText text3;
            CADImport.CADLine line;
            double height = this.source.Height * 2.0;
            int num2 = 0;
            int num6 = 0;
            int count = this.dest.Count;
            while (num2 < count)
            {
                bool flag = true;
                tabOffset = num2;
                // The first isFirstText piece turns flag off and the next one turns it back on and
                // stops the scan, leaving num2 on the first piece of the following row.
                while (num2 < count)
                {
                    if (((CADImport.CADText) this.dest.Entities[num2]).bbz.paragraphParams.isFirstText)
                    {
                        flag = !flag;
                    }
                    if (flag)
                    {
                        break;
                    }
                    num2++;
                }
                int indexSplit = tabOffset;
                double num7 = -height * num6;
                double num8 = num7 - height;
                double num9 = num7 - (this.source.Height * 0.5);
                // Left border of the row at X 0. Each line is registered with OnCreate, stored in
                // cells, coloured, placed and then loaded, in that order, for every border below.
                line = new CADImport.CADLine();
                this.converter.OnCreate(line);
                this.cells.Add(line);
                line.Color = cellColor;
                line.Point = new CADImport.DPoint(0.0, num7, 0.0);
                line.Point1 = new CADImport.DPoint(0.0, num8, 0.0);
                this.converter.Loads(line);
                while (indexSplit < num2)
                {
                    text3 = (CADImport.CADText) this.dest.Entities[indexSplit];
                    // A piece marked by "%%v" gets a vertical separator halfway between the
                    // previous piece's right edge and its own left edge; the first piece of a row
                    // never gets one.
                    if (text3.bbz.hasLine && (indexSplit > tabOffset))
                    {
                        aData = (CADImport.CADText) this.dest.Entities[indexSplit - 1];
                        line = new CADImport.CADLine();
                        this.converter.OnCreate(line);
                        this.cells.Add(line);
                        line.Color = cellColor;
                        line.Point = new CADImport.DPoint((aData.bbb.right + text3.bbb.left) * 0.5, num7, 0.0);
                        line.Point1 = new CADImport.DPoint(line.Point.X, num8, 0.0);
                        this.converter.Loads(line);
                    }
                    indexSplit++;
                    text3.bbv.Y = num9;
                    this.converter.Loads(text3);
                }
                // The right border sits H/2 past the row's last piece, and the top and bottom
                // borders span from X 0 to that point.
                double x = ((CADImport.CADText) this.dest.Entities[num2 - 1]).bbb.right + (this.source.Height * 0.5);
                line = new CADImport.CADLine();
                this.converter.OnCreate(line);
                this.cells.Add(line);
                line.Color = cellColor;
                line.Point = new CADImport.DPoint(x, num7, 0.0);
                line.Point1 = new CADImport.DPoint(x, num8, 0.0);
                this.converter.Loads(line);
                line = new CADImport.CADLine();
                this.converter.OnCreate(line);
                this.cells.Add(line);
                line.Color = cellColor;
                line.Point = new CADImport.DPoint(0.0, num7, 0.0);
                line.Point1 = new CADImport.DPoint(x, num7, 0.0);
                this.converter.Loads(line);
                line = new CADImport.CADLine();
                this.converter.OnCreate(line);
                this.cells.Add(line);
                line.Color = cellColor;
                line.Point = new CADImport.DPoint(0.0, num8, 0.0);
                line.Point1 = new CADImport.DPoint(x, num8, 0.0);
                this.converter.Loads(line);
                num6++;
            }
        }

        /// <summary>
        /// Builds an empty piece from the current top of the height, width-factor and colour
        /// stacks, with the source style and layer, placed at pen X and Y 0. The parse state is
        /// cloned with offset and textPos reset, so per-piece split and stacking data never leak
        /// into the next piece. Parse must seed the stacks first.
        /// </summary>
        public CADImport.CADText CreateDefaultText()
        {
            CADImport.CADText text = new CADImport.CADText();
            text.bbx = true;
            text.Style = this.source.Style;
            text.ChangeByStyle(this.source.Style);
            text.bbk = this.widthFactors[0];
            text.Layer = this.source.Layer;
            text.bcf = string.Empty;
            text.bbg = this.heights[0];
            text.bbo = 3;
            text.HAlign = 0;
            text.azk = new CADImport.DPoint(this.pos.X, 0.0, 0.0);
            text.bbv = text.azk;
            text.Color = this.colors[0];
            text.Text = string.Empty;
            text.bbz = (TextParseState) this.textParse.Clone();
            text.bbz.offset = CADImport.CAD2DPoint.Empty;
            text.bbz.textPos = CADImport.CADTextPos.None;
            text.bck = this.source.bac;
            text.bct = this.paragraphCounter;
            text.bbs = this.groupOptionA;
            text.bbt = this.groupOptionB;
            text.bbe = this.source.LineSpacingStyle == 2;
            return text;
        }

        /// <summary>
        /// Gives a split-off or stacked partner piece the same formatting and text as textBase. Its
        /// parse state is cloned with offset and textPos reset, and isFirstLine is cleared so the
        /// copy is not indented as a paragraph's first line. The bbi fallback of 15 mirrors the
        /// rule Parse applies to each read piece.
        /// </summary>
        public void CopyTextOptions(CADImport.CADText textBase, CADImport.CADText text)
        {
            text.Style = textBase.Style;
            text.ChangeByStyle(textBase.Style);
            text.bbk = textBase.bbk;
            text.Layer = textBase.Layer;
            text.bbg = textBase.bbg;
            text.bbo = textBase.bbo;
            text.HAlign = textBase.HAlign;
            text.bbp = textBase.bbp;
            text.Color = textBase.Color;
            text.bba = textBase.bba;
            text.bcf = textBase.bcf;
            text.bce = textBase.bce;
            text.Text = textBase.Text;
            text.bbx = true;
            text.bbz = (TextParseState) textBase.bbz.Clone();
            text.bbz.offset = CADImport.CAD2DPoint.Empty;
            text.bbz.textPos = CADImport.CADTextPos.None;
            text.bbz.paragraphParams.isFirstLine = false;
            text.bck = textBase.bck;
            text.bbi = textBase.bbi;
            text.bbs = textBase.bbs;
            text.bbe = this.source.LineSpacingStyle == 2;
            if (!text.bbp && text.bbq)
            {
                text.bbi = 15f;
            }
        }

        /// <summary>
        /// Wraps the piece at indexSplit: it keeps the longest word prefix that fits in destWidth
        /// after lenByRow, and inserts the rest as a new piece right after it that starts a new
        /// row. Returns true only when a remainder was inserted. Every text change is followed by
        /// Loads so that bbb reflects the new text before the next width test. Wherever bcc is
        /// non-empty, it is kept equal to Text.
        /// </summary>
        public bool SplitingText(int indexSplit)
        {
            CADImport.CADText copyText, baseText;
            int num = 0;
            string val1 = string.Empty;
            string text = string.Empty;
            bool flag = false;
            baseText = (CADImport.CADText) this.dest.Entities[indexSplit];
            if (baseText.Text.Length > 0)
            {
                string srcText = baseText.Text;
                // Trim gives the first candidate prefix in val1 and moves the cursor num through
                // srcText.
                this.Trim(ref val1, srcText, ref num);
                baseText.Text = val1;
                if (baseText.bcc != string.Empty)
                {
                    baseText.bcc = val1;
                }
                this.converter.Loads(baseText);
                // Even the first prefix overflows the rest of the row, so the piece is moved to X
                // 0 and the row length restarts before the prefix is grown.
                if (this.destWidth < (Math.Abs(this.lenByRow) + this.GetBoxWidth(baseText)))
                {
                    baseText.azk.X = 0.0;
                    baseText.bbv.X = 0.0;
                    baseText.bbv.Y = 0.0;
                    this.lenByRow = 0.0;
                    this.converter.Loads(baseText);
                }
                // Adds words one at a time while the piece still fits; text keeps the value the
                // Trim overload leaves in it, and the loop ends when Trim returns false.
                while (this.destWidth > (this.lenByRow + this.GetBoxWidth(baseText)))
                {
                    if (!this.Trim(ref text, ref val1, srcText, ref num))
                    {
                        break;
                    }
                    baseText.Text = val1;
                    if (baseText.bcc != string.Empty)
                    {
                        baseText.bcc = val1;
                    }
                    this.converter.Loads(baseText);
                }
                // A prefix ending in a space is measured again without it, and it is kept when it
                // fits.
                if (val1[val1.Length - 1] == ' ')
                {
                    val1 = val1.Remove(val1.Length - 1, 1);
                    baseText.Text = val1;
                    if (baseText.bcc != string.Empty)
                    {
                        baseText.bcc = val1;
                    }
                    this.converter.Loads(baseText);
                    if (this.destWidth > (this.lenByRow + this.GetBoxWidth(baseText)))
                    {
                        text = val1;
                    }
                }
                if (text.Length == 0)
                {
                    text = val1;
                }
                // An empty char array makes TrimEnd strip whitespace, so the kept part never ends
                // with spaces.
                text = text.TrimEnd(new char[0]);
                baseText.Text = text;
                if (baseText.bcc != string.Empty)
                {
                    baseText.bcc = text;
                }
                this.converter.Loads(baseText);
                num = text.Length;
                val1 = srcText;
                int length = val1.Length;
                // Skips the run of spaces after the cut. For example, with source "ab  cd" and
                // kept "ab", num moves from 2 to 3, and removing three characters leaves " cd",
                // which TrimStart turns into "cd".
                while (true)
                {
                    if ((num + 1) >= length)
                    {
                        num = length;
                        break;
                    }
                    if (val1[num + 1] != ' ')
                    {
                        break;
                    }
                    num++;
                }
                val1 = val1.Remove(0, num);
                flag = val1.Length > 0;
                if (flag)
                {
                    copyText = new CADImport.CADText();
                    copyText.bbz = new TextParseState();
                    this.CopyTextOptions(baseText, copyText);
                    // The remainder starts a new line: it is marked as a first text with no
                    // pending tabs, and it is placed at X 0.
                    copyText.bbz.paragraphParams.isFirstText = true;
                    copyText.bbz.paragraphParams.t = 0;
                    val1 = val1.TrimStart(new char[0]);
                    copyText.Text = val1;
                    if (copyText.bcc != string.Empty)
                    {
                        copyText.bcc = val1;
                    }
                    copyText.azk.X = 0.0;
                    copyText.bbv.X = 0.0;
                    copyText.bbv.Y = 0.0;
                    this.converter.OnCreate(copyText);
                    this.dest.Entities.Insert(indexSplit + 1, copyText);
                    this.converter.Loads(copyText);
                }
            }
            return flag;
        }

        /// <summary>
        /// Wraps the pieces from the last one in dest onward once the row length passes destWidth
        /// plus the piece's bco allowance. Parse calls it after each added piece while wrapLines is
        /// set. The loop bound is re-read each pass, because SplitingText can insert new pieces. A
        /// pending tab code first sets the row start, either by removing a fixed tabWidth from the
        /// available width or by starting lenByRow at the computed tab position.
        /// </summary>
        public void DivisionString()
        {
            int num2;
            int num = this.dest.Count - 1;
            // A piece already at X 0 begins a new row, so the running length restarts.
            if (((CADImport.CADText) this.dest.Entities[num]).azk.X == 0.0)
            {
                this.lenByRow = 0.0;
            }
            if (this.tabPending)
            {
                this.tabPending = false;
                if (this.tabWidth != 0.0)
                {
                    this.destWidth -= this.tabWidth;
                    this.lenByRow = 0.0;
                }
                else
                {
                    this.lenByRow = this.GetTextTab((CADImport.CADText) this.dest.Entities[num]);
                }
            }
            int tabOffset;
            while (num < this.dest.Count)
            {
                CADImport.CADText text = (CADImport.CADText) this.dest.Entities[num];
                this.lenByRow += text.bbb.right - text.azk.X;
                if (this.lenByRow > (this.destWidth + text.bco))
                {
                    if (!text.IsVoid || text.bcs)
                    {
                        // A piece with bcs set is moved whole to the start of a row; its width is
                        // taken back out of the row length and wrapping stops.
                        if (text.bcs)
                        {
                            text.azk.X = 0.0;
                            this.lenByRow -= text.bbb.right - text.azk.X;
                            return;
                        }
                        if (this.useAlignments && (this.destWidth == this.source.RectWidth))
                        {
                            this.destWidth -= this.tabWidth;
                            this.lenByRow += text.bbz.paragraphParams.i * Convert.ToInt32(text.bbz.paragraphParams.isFirstLine);
                        }
                        int num4 = num;
                        this.lenByRow -= (text.bbb.right - text.azk.X);
                        // A break needs a space. When this piece has none, the previous piece is
                        // used instead, and a trailing space on it makes the break fall at its
                        // very end. That piece's width is then also removed from the row length.
                        tabOffset = text.Text.IndexOf(" ");
                        if ((tabOffset == -1) && (num > 0))
                        {
                            num4 = num - 1;
                            CADImport.CADText previous = (CADImport.CADText) this.dest.Entities[num4];
                            tabOffset = previous.Text.IndexOf(" ");
                            num2 = previous.Text.Length - 1;
                            if ((num2 > -1) && (previous.Text[num2] == ' '))
                            {
                                tabOffset = previous.Text.Length;
                            }
                            this.lenByRow -= previous.bbb.right - previous.azk.X;
                        }
                        if (tabOffset > -1)
                        {
                            // A break at the very end of the text cannot be split, so
                            // StringParsingMRes handles it. SplitingText handles any other break,
                            // and a successful split starts a fresh row at pen X 0.
                            if (tabOffset == ((CADImport.CADText) this.dest.Entities[num4]).Text.Length)
                            {
                                this.StringParsingMRes(ref num4);
                            }
                            else if (this.SplitingText(num4))
                            {
                                this.lenByRow = 0.0;
                                this.pos.X = 0.0;
                            }
                            else
                            {
                                this.StringParsingMRes(ref num4);
                            }
                        }
                    }
                }
                num++;
            }
        }

        /// <summary>
        /// Places the pieces vertically, starting from pen Y 0, by calling the two LevelingMRes
        /// overloads in turn. The first overload advances num4 and fills the values that the second
        /// one uses, until num4 reaches the piece count or -1.
        /// </summary>
        public void LevelingString()
        {
            int num3, num4;
            int num = 0;
            int count;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            double num10;
            CADImport.CADText aData = null;
            CADImport.CADText text2 = null;
            bool flag = false;
            bool white;
            byte num5 = 0;
            // Direction sign: 1 when the converter reports IsCrossoverMatrix, otherwise 1 - 2 =
            // -1.
            int num9 = 1 - (Convert.ToInt32(!this.converter.IsCrossoverMatrix) << 1);
            num3 = 0;
            num4 = 0;
            count = this.dest.Count;
            this.pos.Y = 0.0;
            // A LineSpacingStyle of 2 is passed on as a flag, together with the source's line
            // spacing factor.
            white = this.source.LineSpacingStyle == 2;
            num10 = this.source.LineSpacingFactor;
            while ((num4 < count) && (num4 != -1))
            {
                this.LevelingMRes(ref aData, ref num5, ref flag, ref num3, ref num4, ref num7, ref num6, ref text2, ref num, ref num8, count);
                this.LevelingMRes(ref aData, num3, num9, text2, num6, num, ref num8, white, num4, num10, num7, text2, num5);
            }
        }

        /// <summary>
        /// Splits stacked text at the first '/' (Fraction). When there is none, it uses the first
        /// '^' (Indexes) or the first '#' (Denominator). The top part stays in text and the bottom
        /// part goes into a new piece added to dest, or replaces the text when the top is blank. It
        /// then positions the pen past the wider part. The return value is the kind found; None
        /// means no marker, and only the pen is moved.
        /// </summary>
        public CADImport.CADTextPos MakeFraction(CADImport.CADText text)
        {
            int num3, num4;
            int num = 0;
            CADImport.CADText text2 = null;
            num4 = text.Text.IndexOf("/");
            CADImport.CADTextPos invalid;
            if (num4 == -1)
            {
                num4 = text.Text.IndexOf("^");
                if (num4 > -1)
                {
                    invalid = CADImport.CADTextPos.Indexes;
                }
                else if ((num4 = text.Text.IndexOf("#")) > -1)
                {
                    invalid = CADImport.CADTextPos.Denominator;
                }
                else
                {
                    invalid = CADImport.CADTextPos.None;
                }
            }
            else
            {
                invalid = CADImport.CADTextPos.Fraction;
            }
            if (invalid == CADImport.CADTextPos.None)
            {
                text.bbz.textPos = CADImport.CADTextPos.None;
                this.pos.X = text.bbb.right;
                return invalid;
            }
            string text3 = text.Text;
            if (((invalid == CADImport.CADTextPos.Fraction) && (num4 > 0)) || (invalid > CADImport.CADTextPos.Fraction))
            {
                text.Text = text3.Substring(0, num4);
                if (text.bcc != string.Empty)
                {
                    text.bcc = text.Text;
                }
                if (invalid == CADImport.CADTextPos.Denominator)
                {
                    text.bbz.textPos = CADImport.CADTextPos.Division;
                }
                else
                {
                    text.bbz.textPos = CADImport.CADTextPos.HiWord;
                }
                this.converter.Loads(text);
                text3 = text3.Remove(0, num4 + 1);
                num4 = -1;
                num3 = 0;
                while (num3 < text3.Length)
                {
                    if (text3[num3] != ' ')
                    {
                        num4 = num3;
                        break;
                    }
                    num3++;
                }
            }
            else
            {
                // A '/' at the start: leading markers and spaces are dropped one at a time while
                // the character being checked is one of them. For example, "//a" becomes "a".
                // Nothing is split off, because num4 is -1.
                num4 = -1;
                text.bbz.textPos = CADImport.CADTextPos.LowWord;
                num3 = 1;
                if (num3 < (text.Text.Length - 1))
                {
                    text.bcc = string.Empty;
                    while (text.Text.Length > 0)
                    {
                        if (((text.Text[num3] == '/') || (text.Text[num3] == ' ')) || (text.Text[num3] == '^') || (text.Text[num3] == '#'))
                        {
                            if (num3 < text.Text.Length)
                            {
                                text.Text = text.Text.Remove(0, 1);
                                if (num3 > 0)
                                {
                                    num3--;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // For example, "1/2" keeps "1" as the Fraction top and adds a new piece "2" marked
            // Denominator.
            if (num4 > -1)
            {
                string text4 = text3.Substring(num4, text3.Length - num4);
                if (text.Text.Trim().Length > 0)
                {
                    text.bbz.textPos = invalid;
                    text2 = new CADImport.CADText();
                    text2.bbz = new TextParseState();
                    this.CopyTextOptions(text, text2);
                    text2.Point = text.Point;
                    text2.Point1 = text.Point1;
                    text2.Text = text4;
                    if (text2.bcc != string.Empty)
                    {
                        text2.bcc = text4;
                    }
                    this.converter.OnCreate(text2);
                    this.dest.AddEntity(text2);
                    switch (invalid)
                    {
                        // A '#' stack puts the lower part to the right of the upper part: the new
                        // piece is moved to the text's right edge and reloaded.
                        case CADImport.CADTextPos.Denominator:
                            text.bbz.textPos = CADImport.CADTextPos.DivisionHi;
                            text2.bbz.textPos = CADImport.CADTextPos.DivisionLow;
                            text2.Point = new CADImport.DPoint(text.Box.right, text2.Point.Y, text2.Point.Z);
                            text2.Loaded(this.converter);
                            break;

                        case CADImport.CADTextPos.Indexes:
                            text.bbz.textPos = invalid;
                            text2.bbz.textPos = CADImport.CADTextPos.Denominator;
                            break;

                        default:
                            text.bbz.textPos = CADImport.CADTextPos.Fraction;
                            text2.bbz.textPos = CADImport.CADTextPos.Denominator;
                            break;
                    }
                }
                else
                {
                    // A blank top leaves only the lower part, which takes over this piece as
                    // Denominator, or as DivisionD for '#'.
                    if (invalid == CADImport.CADTextPos.Denominator)
                    {
                        text.bbz.textPos = CADImport.CADTextPos.DivisionD;
                    }
                    else
                    {
                        text.bbz.textPos = CADImport.CADTextPos.Denominator;
                    }
                    text.Text = text4;
                    text.bcc = text4;
                    text.Loaded(this.converter);
                    this.pos.X = text.bbb.right;
                }
            }
            switch (text.bbz.textPos)
            {
                case CADImport.CADTextPos.Fraction:
                case CADImport.CADTextPos.Indexes:
                    // MakeLinesByFraction runs on both parts, which are then reloaded. The pen
                    // moves to the right edge of the wider part, and the row length grows by the
                    // top part's width.
                    this.MakeLinesByFraction(ref num, text, text2);
                    text2.Loaded(this.converter);
                    text.Loaded(this.converter);
                    this.pos.X = text.bbb.right;
                    if (text.bbb.right <= text2.bbb.right)
                    {
                        this.pos.X = text2.bbb.right;
                    }
                    this.lenByRow = this.lenByRow + (text.bbb.right - text.azk.X);
                    break;

                case CADImport.CADTextPos.Division:
                case CADImport.CADTextPos.DivisionLow:
                case CADImport.CADTextPos.DivisionHi:
                case CADImport.CADTextPos.DivisionD:
                    if (text2 != null)
                    {
                        if (text.bbb.right > text2.bbb.right)
                        {
                            this.pos.X = text.bbb.right;
                        }
                        else
                        {
                            this.pos.X = text2.bbb.right;
                        }
                    }
                    else
                    {
                        // With no partner piece, the pen moves past this piece's box by the font's
                        // dx.
                        this.pos.X = text.Box.right + text.bbz.fontParams.dx;
                    }
                    break;
            }
            return invalid;
        }

        /// <summary>
        /// Reads a Unicode escape that starts at the code letter: the cursor moves one step, and
        /// the five characters from there are read, so at least five must remain or Substring
        /// throws. In Import mode, when IsUnicodeAt reports one, a fixed character is added and the
        /// escape is skipped. Otherwise the sequence goes through SpecStrUnicode, followed by each
        /// further 7-character sequence PreStrUnicode returns, until it returns an empty string. On
        /// that path the current dest count is pushed as a new level. The method returns true on
        /// every path.
        /// </summary>
        public bool PUnicode(CADImport.CADText aText, ref bool vIsChangeLevel, ref int vLengthS)
        {
            string text = this.stringVal.Substring(this.index = this.index + 1, 5);
            bool flag2 = this.IsUnicodeAt(this.index);
            aText.bcr = Convert.ToInt32(flag2);
            bool flag = flag2 && (this.converter.ImportMode == CADImport.ImportMode.Import);
            if (flag)
            {
                this.index += 4;
                aText.Text += char.Parse("Ø");
                return flag;
            }
            // Same five characters as before, read again from the unchanged cursor; the cursor
            // then moves past them.
            text = this.stringVal.Substring(this.index, 5);
            this.index += 4;
            this.SpecStrUnicode(text, aText);
            while (this.index < this.stringVal.Length)
            {
                text = this.PreStrUnicode(this.index);
                if (text.Length <= 0)
                {
                    break;
                }
                this.index += 7;
                this.SpecStrUnicode(text, aText);
            }
            flag = true;
            vIsChangeLevel = true;
            this.levels.Add(this.dest.Count);
            return flag;
        }

        /// <summary>
        /// Scans stringVal from index into a fresh default piece until a code, group boundary or
        /// tab code ends it, a StringParsing helper sets textPos, or space becomes true. Ending the
        /// piece before its terminating character is consumed leaves index on that character, so
        /// the next call handles it with an empty piece. StringParsingMT runs at most once per
        /// piece, as the separator flag it sets records.
        /// </summary>
        public void ReadParams(ref CADImport.CADText aText)
        {
            bool separator = false;
            bool addLevel = false;
            bool flag3;
            int lenText = 0;
            int curLevel = 0;
            aText = this.CreateDefaultText();
            bool space = false;
            // Continuation of an open level: when the piece the innermost level points at has
            // non-empty bcc, its parameters are applied before scanning.
            if (this.levels.Count > 0)
            {
                int levelIndex = Convert.ToInt32(this.levels[this.levels.Count - 1]);
                if ((levelIndex < this.dest.Count) && (((CADImport.CADText) this.dest.Entities[levelIndex]).bcc.Length > 0))
                {
                    this.StringParsingMT(aText, ref lenText, ref separator);
                }
            }

            // Cleared right after a format code, so that the ';' that closes the code is swallowed
            // rather than added as text.
            bool sepOnSpace = true;
            bool breaks = false;
            while ((this.index < this.length) && ((aText.bbz.textPos == CADImport.CADTextPos.None) && !space))
            {
                switch (this.stringVal[this.index])
                {
                    case Backslash:
                    case Pipe:
                    case '\n':
                        {
                            int next = this.index + 1;
                            bool hasNext = next < this.stringVal.Length;
                            // A pipe followed by anything other than B, I, C, P or ';', in any
                            // letter case, is plain text.
                            if ((this.stringVal[this.index] == Pipe) && hasNext)
                            {
                                char upper = this.stringVal.ToUpper()[next];
                                if ((upper != 'B') && (upper != 'I') && (upper != 'C') && (upper != 'P') && (upper != Semicolon))
                                {
                                    aText.Text += this.stringVal[this.index];
                                    sepOnSpace = true;
                                    break;
                                }
                            }
                            // A code met before any text has been collected, or a "~" code after a
                            // non-space character, is parsed at once by the StringParsing helpers;
                            // for a newline the cursor steps back first.
                            if ((aText.Text.Length == 0) || (hasNext && (this.stringVal[this.index + 1] == '~') && (this.stringVal[this.index - 1] != ' ')))
                            {
                                if (this.stringVal[this.index] == '\n')
                                {
                                    this.index--;
                                }
                                this.StringParsingMT(aText, ref lenText, ref separator);
                                this.StringParsingMText(aText, ref this.index, ref addLevel, lenText, ref space, ref curLevel);
                                sepOnSpace = false;
                                break;
                            }
                            flag3 = (this.index + 1) < this.length;
                            if (flag3)
                            {
                                flag3 = this.stringVal[this.index + 1] != Backslash;
                            }
                            if (flag3)
                            {
                                // A code after collected text ends the piece. The letter after the
                                // marker sets bcr: U tests for Unicode, L and O look at the
                                // character before the marker, and l and o look at the character
                                // after the letter. The piece's level is opened at, or moved to,
                                // the current dest count.
                                switch (this.stringVal[this.index + 1])
                                {
                                    case 'U':
                                    case 'u':
                                        aText.bcr = Convert.ToInt32(this.IsUnicodeAt(this.index + 2));
                                        break;

                                    case 'L':
                                    case 'O':
                                        aText.bcr = Convert.ToInt16(this.stringVal[this.index - 1] != ' ');
                                        break;

                                    case 'l':
                                    case 'o':
                                        if ((this.index + 2) < this.length)
                                        {
                                            aText.bcr = Convert.ToInt16(this.stringVal[this.index + 2] != ' ');
                                        }
                                        break;
                                }
                                if (!addLevel)
                                {
                                    addLevel = true;
                                    if (!this.HasOpenLevel())
                                    {
                                        this.levels.Add(this.dest.Count);
                                    }
                                    else
                                    {
                                        this.levels[this.levels.Count - 1] = this.dest.Count;
                                    }
                                }
                                breaks = true;
                                break;
                            }
                            // A doubled marker, or one at the end of the string, is literal: one
                            // marker character is added, and the extra increment skips its
                            // partner.
                            aText.Text += (this.stringVal[this.index] == Pipe) ? Pipe : Backslash;
                            this.index++;
                        }
                        break;

                    case Semicolon:
                        if (sepOnSpace)
                        {
                            aText.Text += this.stringVal[this.index];
                        }
                        sepOnSpace = true;
                        break;

                    case OpenBrace:
                        this.useAlignments = false;
                        // Each stack gains a copy of its current top, so changes inside the group
                        // can be undone when it closes.
                        this.heights.Insert(0, this.heights[0]);
                        this.widthFactors.Insert(0, this.widthFactors[0]);
                        this.colors.Insert(0, this.colors[0]);
                        // Text already collected ends the piece here and leaves the brace for the
                        // next call. With nothing collected past the string's first characters,
                        // the group's parameters are read and its level is pushed.
                        if (aText.Text.Length > 0)
                        {
                            aText.bcr = this.textKind;
                            breaks = true;
                        }
                        else
                        {
                            if (this.index > 1)
                            {
                                this.StringParsingMT(aText, ref lenText, ref separator);
                                if (!addLevel)
                                {
                                    addLevel = true;
                                    this.levels.Add(this.dest.Count);
                                }
                            }
                        }
                        break;

                    case CloseBrace:
                        this.useAlignments = true;
                        // Each stack drops its group value but always keeps at least one entry.
                        if (this.heights.Count > 1)
                        {
                            this.heights.RemoveAt(0);
                        }
                        if (this.widthFactors.Count > 1)
                        {
                            this.widthFactors.RemoveAt(0);
                        }
                        if (this.colors.Count > 1)
                        {
                            this.colors.RemoveAt(0);
                        }
                        this.groupOptionA = false;
                        this.groupOptionB = false;
                        this.groupOptionC = false;
                        this.groupOptionD = false;
                        if (this.levels.Count > 0)
                        {
                            this.levels.RemoveAt(this.levels.Count - 1);
                        }
                        // The brace is consumed here, because breaking skips the loop's own
                        // increment.
                        if (aText.Text.Length > 0)
                        {
                            this.index++;
                            aText.bcr = this.textKind;
                            breaks = true;
                        }
                        else
                        {
                            // A group closing on an empty piece makes EvenParagraph(1, 0) run. A
                            // new default piece then starts that keeps the paragraph parameters
                            // and bcu.
                            bool flag4 = aText.bcu;
                            CADImport.ParagraphParams paragraphParams = aText.bbz.paragraphParams;
                            this.EvenParagraph(1, 0);
                            aText = this.CreateDefaultText();
                            aText.bbz.paragraphParams = paragraphParams;
                            aText.bcu = flag4;
                        }
                        break;

                    case Caret:
                        if (this.length <= (this.index + 1))
                        {
                            break;
                        }
                        switch (this.stringVal[this.index + 1])
                        {
                            case 'I':
                            case 'i':
                            case 'J':
                            case 'j':
                                if (aText.Text.Length != 0)
                                {
                                    aText.bcr = 1;
                                    breaks = true;
                                }
                                else
                                {
                                    this.destWidth = this.source.RectWidth;
                                    this.tabPending = true;
                                    this.index++;
                                    if ((this.stringVal[this.index] != 'j') && (this.stringVal[this.index] != 'J'))
                                    {
                                        aText.bbz.paragraphParams.t++;
                                        aText.bbz.paragraphParams.isFirstText = false;
                                    }
                                    else
                                    {
                                        aText.azk.X = 0.0;
                                        aText.bbv.X = 0.0;
                                        int num2 = this.paragraphCounter + 1;
                                        this.paragraphCounter = num2;
                                        aText.bct = num2;
                                    }
                                }
                                break;

                            default:
                                // Any other caret pair adds the caret itself; the following
                                // character is read as normal on the next pass.
                                aText.Text += this.stringVal[this.index];
                                break;
                        }
                        break;

                    case Percent:
                        // "%%v" or "%%V" marks a cell separator, but only when cells is non-null.
                        // On an empty piece it sets hasLine and skips the three characters, and in
                        // either case it ends the piece.
                        if (((this.cells != null) && ((this.index + 2) < this.length)) && ((this.stringVal[this.index + 1] == Percent) && ((this.stringVal[this.index + 2] == 'v') || (this.stringVal[this.index + 2] == 'V'))))
                        {
                            if (aText.Text.Length == 0)
                            {
                                this.hasLine = true;
                                this.index += 3;
                            }
                            aText.bcr = this.textKind;
                            breaks = true;
                        }
                        else
                        {
                            aText.Text += this.stringVal[this.index];
                        }
                        break;

                    default:
                        aText.Text += this.stringVal[this.index];
                        sepOnSpace = true;
                        break;
                }
                if (breaks)
                {
                    break;
                }
                this.index++;
            }
            if (!separator)
            {
                this.StringParsingMT(aText, ref lenText, ref separator);
            }
        }

        /// <summary>
        /// Main entry: lays out aSource, which must be a CADMText, into aDest and returns true when
        /// at least one resulting CADText is not void. Each call inserts the source's colour, width
        /// factor and height on top of the format stacks. The scan loop reads, registers, stacks
        /// and wraps pieces in order. After the scan come vertical leveling, paragraph handling,
        /// width leveling, division and tolerance passes, and finally the parse states of the texts
        /// are disposed.
        /// </summary>
        public bool Parse(CADImport.CADEntity aSource, CADImport.CADEntity aDest)
        {
            CADImport.CADText aData;
            bool flag2;
            double destWidth;
            bool flag = false;
            bool flag4 = false;
            this.hasLine = false;
            this.dest = aDest;
            this.source = (CADImport.CADMText) aSource;
            this.colors.Insert(0, this.source.Color);
            // The width factor is 1 when bav is set, and otherwise it comes from the source style,
            // whose text is then trimmed of trailing whitespace.
            this.widthFactors.Insert(0, (this.source.bav == null) ? this.source.Style.WidthFactor : 1f);
            this.heights.Insert(0, this.source.Height);
            if (this.source.bav == null)
            {
                this.source.Text = this.source.Text.TrimEnd(new char[0]);
            }
            flag2 = this.dest is CADImport.CADBlock;
            if (flag2)
            {
                ((CADImport.CADBlock) this.dest).axt.Clear();
                ((CADImport.CADBlock) this.dest).bfo = false;
            }
            // Wrapping needs a positive box width that is not tiny relative to the height. For
            // example, height 2.5 with width 50 gives 0.05 and wraps, while width 0.2 gives 12.5
            // and does not.
            this.wrapLines = (this.source.RectWidth > 0f) && ((this.source.Height / this.source.RectWidth) < 10.0);
            this.destWidth = this.source.RectWidth;
            this.stringVal = CADImport.CADConst.gef(this.source.Text);
            if (this.stringVal.Trim().Length == 0)
            {
                return flag;
            }
            this.levels.Clear();
            this.listCarry.Clear();
            this.index = 0;
            this.lenByRow = 0.0;
            this.pos.X = 0.0;
            this.textParse = new TextParseState();
            CADImport.CADText text = this.CreateDefaultText();
            this.length = this.stringVal.Length;
            // A probe piece "0" is loaded only to capture the font parameters; it is not added to
            // dest and is reused as the first piece.
            text.Text = "0";
            this.converter.Loads(text);
            this.fontParams = text.bbz.fontParams;
            this.useAlignments = true;
            this.tabWidth = 0.0;
            while (this.index < this.length)
            {
                this.tabPending = false;
                this.ReadParams(ref text);
                if (!text.bbp && text.bbq)
                {
                    text.bbi = 15f;
                }
                this.EvenParagraph(text);
                // The next piece inherits this piece's parse state; for a kept piece the tab count
                // is then cleared, so tabs do not carry over.
                this.textParse = (TextParseState)text.bbz.Clone();
                if (!text.IsEmpty)
                {
                    this.textParse.paragraphParams.t = 0;
                    text.bbz.hasLine = this.hasLine && (this.cells != null);
                    this.hasLine = false;
                    this.converter.OnCreate(text);
                    this.converter.Loads(text);
                    this.dest.AddEntity(text);
                    if (text.bbz.textPos != CADImport.CADTextPos.None)
                    {
                        this.EvenParagraph(2, 0);
                        // A '#' split produces Denominator, which requests the TextDivision pass
                        // after layout.
                        if (this.MakeFraction(text) == CADImport.CADTextPos.Denominator)
                        {
                            flag4 = true;
                        }
                    }
                    if (this.wrapLines)
                    {
                        this.DivisionString();
                    }
                    // The pen moves to the last entity in dest, which may be a split remainder or
                    // a stacked partner rather than this piece.
                    this.pos.X = ((CADImport.CADText) this.dest.Entities[this.dest.Count - 1]).bbb.right;
                }
                else
                {
                    // Cleared so that ReadParams, which takes it by reference, starts a new
                    // default piece.
                    text = null;
                }
            }
            if (this.dest.Entities.Count == 0)
            {
                return false;
            }
            this.LevelingString();
            // Paragraph breaks from ^J trigger the Pstring pass even when the box shape turned off
            // wrapping.
            this.wrapLines = this.wrapLines || (this.paragraphCounter > 0);
            if (this.wrapLines)
            {
                this.Pstring();
            }
            if (this.dest.Count > 0)
            {
                destWidth = this.GetDestWidth();
                // The measured span raises the row width when the pieces ended up wider; the
                // second leveling pass receives the measured span itself.
                if (this.destWidth < destWidth)
                {
                    this.destWidth = destWidth;
                }
                if (this.destWidth > 0.0)
                {
                    this.LevelingString(destWidth);
                }
            }
            if (flag4)
            {
                this.TextDivision();
            }
            // Only an exact CADTolerance source is laid out as a cell grid; a subtype would not
            // match.
            if (aSource.GetType() == typeof(CADImport.CADTolerance))
            {
                this.CorrectTextByTolerance();
            }
            // For each text entity with a parse state, the loop keeps the largest bcq in source
            // baw, counts whether any text is non-void, and disposes the state. Source baw is
            // finally kept at least as large as the source height.
            for (int i = this.dest.Count - 1; i >= 0; i--)
            {
                if (this.dest.Entities[i] is CADImport.CADText)
                {
                    aData = (CADImport.CADText) this.dest.Entities[i];
                    if ((aData != null) && (aData.EntType == CADImport.EntityType.Text) && (aData.bbz != null))
                    {
                        this.source.baw = Math.Max(this.source.baw, aData.bcq);
                        flag = flag || !aData.IsVoid;
                        aData.bbz.Dispose();
                    }
                }
            }
            this.source.baw = Math.Max(this.source.baw, this.source.Height);
            return flag;
        }
    }
}
