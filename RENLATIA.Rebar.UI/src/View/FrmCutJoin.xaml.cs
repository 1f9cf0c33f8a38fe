/*
 * Lets the user choose which pairs of column, wall, beam and slab cut one another, and on which
 * levels. The caller then reads these choices from the window's properties after OK. Six pairs of
 * mirror checkboxes are wired so that changing one box sets its partner to the opposite value. The
 * beam/slab pair also gets a XAML handler for the reverse direction. The "全部" box disables the
 * pair boxes, and btn_OK_Click turns them all on before hiding the window. InitLevelList must run
 * before JoinLevels or any level handler is used, because it creates the level models and the
 * first SelectLevelList.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common.Enum.RevitEntity;
using RENLATIA.Common.Model;
using RENLATIA.Common.UIHelper;
using System.Windows.Controls;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    ///    FrmCutJoin.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCutJoin : MetroWindow
    {
        public bool IsAllModel = false;
        public bool IsLevelSelected = false;
        public bool IsBoxSelected = false;
        public IList<Level> LevelList;
        /// <summary>
        /// Assigned in InitLevelList, the "反选" handlers and checkedListBox1_SelectionChanged.
        /// </summary>
        public IList<ElementId> SelectLevelList;
        /// <summary>
        /// Holds one model per level, in the order InitLevelList received them. It stays null until
        /// that call, so the "反选" and selection handlers would throw a NullReferenceException if
        /// they fired first.
        /// </summary>
        private ObservableCollection<CheckLevelModel> checkLevelModel;
        /// <summary>
        /// Returns a new list on each read, so callers can change it without touching
        /// SelectLevelList.
        /// </summary>
        public List<ElementId> JoinLevels
        {
            get
            {
                // SelectLevelList is null until InitLevelList runs, so reading this property
                // earlier throws in the loop below.
                var ids = new List<ElementId>();
                foreach (var item in SelectLevelList)
                {
                    ids.Add(item);
                }
                return ids;
            }
        }

        /// <summary>
        /// Twelve options, one for each ordered pair of column, wall, beam and slab (4 × 3). Each
        /// option gives the cutting type first, then the cut type, both as SyntheticalComponentType
        /// and as EnumComponentType. A new array is built on each read from the current checkbox
        /// states.
        /// </summary>
        public XcJoinOption[] JoinOptins
        {
            get
            {
                // A three-state box that is indeterminate reports null, which counts as unchecked
                // here. chk_All's value goes into every option, whatever its pair box holds.
                return new XcJoinOption[]
                {
                    new XcJoinOption(chk_All.IsChecked??false,colCutWall.IsChecked??false,SyntheticalComponentType.OP_COLUMN,SyntheticalComponentType.OP_WALL,EnumComponentType.Column,EnumComponentType.Wall),
                    new XcJoinOption(chk_All.IsChecked??false,colCutBeam.IsChecked??false,SyntheticalComponentType.OP_COLUMN,SyntheticalComponentType.OP_BEAM,EnumComponentType.Column,EnumComponentType.Beam),
                    new XcJoinOption(chk_All.IsChecked??false,colCutFloor.IsChecked??false,SyntheticalComponentType.OP_COLUMN,SyntheticalComponentType.OP_SLAB,EnumComponentType.Column,EnumComponentType.Slab),

                    new XcJoinOption(chk_All.IsChecked??false,wallCutCol.IsChecked??false,SyntheticalComponentType.OP_WALL,SyntheticalComponentType.OP_COLUMN,EnumComponentType.Wall,EnumComponentType.Column),
                    new XcJoinOption(chk_All.IsChecked??false,wallCutBeam.IsChecked??false,SyntheticalComponentType.OP_WALL,SyntheticalComponentType.OP_BEAM,EnumComponentType.Wall,EnumComponentType.Beam),
                    new XcJoinOption(chk_All.IsChecked??false,wallCutFloor.IsChecked??false,SyntheticalComponentType.OP_WALL,SyntheticalComponentType.OP_SLAB,EnumComponentType.Wall,EnumComponentType.Slab),

                    new XcJoinOption(chk_All.IsChecked??false,beamCutCol.IsChecked??false,SyntheticalComponentType.OP_BEAM,SyntheticalComponentType.OP_COLUMN,EnumComponentType.Beam,EnumComponentType.Column),
                    new XcJoinOption(chk_All.IsChecked??false,beamCutWall.IsChecked??false,SyntheticalComponentType.OP_BEAM,SyntheticalComponentType.OP_WALL,EnumComponentType.Beam,EnumComponentType.Wall),
                    new XcJoinOption(chk_All.IsChecked??false,beamCutFloor.IsChecked??false,SyntheticalComponentType.OP_BEAM,SyntheticalComponentType.OP_SLAB,EnumComponentType.Beam,EnumComponentType.Slab),

                    new XcJoinOption(chk_All.IsChecked??false,floorCutCol.IsChecked??false,SyntheticalComponentType.OP_SLAB,SyntheticalComponentType.OP_COLUMN,EnumComponentType.Slab,EnumComponentType.Column),
                    new XcJoinOption(chk_All.IsChecked??false,floorCutWall.IsChecked??false,SyntheticalComponentType.OP_SLAB,SyntheticalComponentType.OP_WALL,EnumComponentType.Slab,EnumComponentType.Wall),
                    new XcJoinOption(chk_All.IsChecked??false,floorCutBeam.IsChecked??false,SyntheticalComponentType.OP_SLAB,SyntheticalComponentType.OP_BEAM,EnumComponentType.Slab,EnumComponentType.Beam)
                };
            }
        }
        public FrmCutJoin()
        {
            InitializeComponent();
            // InitializeComponent must come first because it creates the checkbox fields that
            // InitCheckBoxBinding attaches handlers to. In the other order those fields would
            // still be null.
            InitCheckBoxBinding();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // Only an explicit true counts here. False or null leave the twelve boxes as they are.
            if (chk_All.IsChecked == true)
            {
                // In each chained assignment the right-hand box is set first and the left-hand box
                // second. A left-hand box that goes from unchecked to checked raises Checked, so
                // CheckBox_Checked runs for it in the middle of these lines.
                colCutWall.IsChecked = wallCutCol.IsChecked = true;
                colCutBeam.IsChecked = beamCutCol.IsChecked = true;
                colCutFloor.IsChecked = floorCutCol.IsChecked = true;

                wallCutBeam.IsChecked = beamCutWall.IsChecked = true;
                wallCutFloor.IsChecked = floorCutWall.IsChecked = true;
                beamCutFloor.IsChecked = floorCutBeam.IsChecked = true;
            }
            // Hide keeps the window and its checkbox states readable by the caller after OK.
            Hide();
        }

        /// <summary>
        /// Each pair is a box and its mirror, such as column-cuts-wall and wall-cuts-column. Only
        /// the first box of each pair is wired, and the second follows it.
        /// </summary>
        private void InitCheckBoxBinding()
        {
            // The first argument is the box whose changes drive its mirror. Swapping the two
            // arguments would make the mirror drive the source instead.
            this.SetCheckBoxBinding(colCutWall, wallCutCol);
            this.SetCheckBoxBinding(colCutBeam, beamCutCol);
            this.SetCheckBoxBinding(colCutFloor, floorCutCol);

            this.SetCheckBoxBinding(wallCutBeam, beamCutWall);
            this.SetCheckBoxBinding(wallCutFloor, floorCutWall);

            this.SetCheckBoxBinding(beamCutFloor, floorCutBeam);
        }

        /// <summary>
        /// Only the source is wired. Checked and Unchecked share one handler.
        /// </summary>
        private void SetCheckBoxBinding(CheckBox source, CheckBox target)
        {
            // Both events go to the same handler, which reads the sender's current IsChecked to
            // tell which of the two fired.
            source.Checked += new RoutedEventHandler(CheckBox_Checked);
            source.Unchecked += new RoutedEventHandler(CheckBox_Checked);
        }

        /// <summary>
        /// Each branch sets the mirror box to the opposite of the sender. For example, checking
        /// colCutWall unchecks wallCutCol, and unchecking it checks wallCutCol. Removing a handler
        /// that is not attached is a no-op in WPF.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // A sender that is not a CheckBox becomes null. Like any box other than the six
            // sources, it matches no branch, so the handler does nothing.
            CheckBox checkObj = sender as CheckBox;

            if (checkObj == colCutWall)
            {
                if (checkObj.IsChecked == true)
                {
                    // Detaching and re-adding works because a new RoutedEventHandler for the same
                    // method and instance compares equal to the one attached. Only Checked is
                    // detached, so any Unchecked handler on the mirror still runs when it is set
                    // to false.
                    wallCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    wallCutCol.IsChecked = false;
                    wallCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    wallCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    wallCutCol.IsChecked = true;
                    wallCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == colCutBeam)
            {
                if (checkObj.IsChecked == true)
                {
                    beamCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutCol.IsChecked = false;
                    beamCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    beamCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutCol.IsChecked = true;
                    beamCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == colCutFloor)
            {
                if (checkObj.IsChecked == true)
                {
                    floorCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutCol.IsChecked = false;
                    floorCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    floorCutCol.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutCol.IsChecked = true;
                    floorCutCol.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == wallCutBeam)
            {
                if (checkObj.IsChecked == true)
                {
                    beamCutWall.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutWall.IsChecked = false;
                    beamCutWall.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    beamCutWall.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutWall.IsChecked = true;
                    beamCutWall.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == wallCutFloor)
            {
                if (checkObj.IsChecked == true)
                {
                    floorCutWall.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutWall.IsChecked = false;
                    floorCutWall.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    floorCutWall.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutWall.IsChecked = true;
                    floorCutWall.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == beamCutFloor)
            {
                if (checkObj.IsChecked == true)
                {
                    floorCutBeam.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutBeam.IsChecked = false;
                    floorCutBeam.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    floorCutBeam.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    floorCutBeam.IsChecked = true;
                    floorCutBeam.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }
        }

        // 模型绘制层
        public void InitLevelList(IList<Level> levelList)
        {
            List<CheckLevelModel> models = new List<CheckLevelModel>();
            foreach (var item in levelList)
            {
                // The name must equal "01" exactly, and only such levels start checked. For
                // example, levels "01", "02" and "B1" give a SelectLevelList holding only the id
                // of "01". With no "01" level the list starts empty.
                bool check = item.Name == "01" ? true : false;
                CheckLevelModel model = new CheckLevelModel { ID = item.Id, IsChecked = check, Name = item.Name, Level = item };
                models.Add(model);
            }
            // The collection is built once per call and replaces any earlier one, so calling this
            // again discards the previous check states.
            checkLevelModel = new ObservableCollection<CheckLevelModel>(models);
            // Computed before the list box is bound, so JoinLevels is valid even if no selection
            // event ever fires.
            SelectLevelList = (from Check in checkLevelModel where Check.IsChecked select Check.ID).ToList();
            checkedListBox1.ItemsSource = checkLevelModel;
        }

        /// <summary>
        /// "全部" disables the group box and all twelve boxes. Their IsChecked values are still read
        /// by JoinOptins, which also receives chk_All's state in each option.
        /// </summary>
        private void chk_All_Checked(object sender, RoutedEventArgs e)
        {
            box.IsEnabled = false;
            colCutWall.IsEnabled = false;
            colCutBeam.IsEnabled = false;
            colCutFloor.IsEnabled = false;

            wallCutCol.IsEnabled = false;
            wallCutBeam.IsEnabled = false;
            wallCutFloor.IsEnabled = false;

            beamCutCol.IsEnabled = false;
            beamCutFloor.IsEnabled = false;
            beamCutWall.IsEnabled = false;

            floorCutCol.IsEnabled = false;
            floorCutWall.IsEnabled = false;
            floorCutBeam.IsEnabled = false;
        }

        /// <summary>
        /// Re-enabling leaves each box with its current IsChecked. After an earlier OK with "全部"
        /// checked, all twelve are still true when the window is shown again.
        /// </summary>
        private void chk_All_Unchecked(object sender, RoutedEventArgs e)
        {
            box.IsEnabled = true;
            colCutWall.IsEnabled = true;
            colCutBeam.IsEnabled = true;
            colCutFloor.IsEnabled = true;

            wallCutCol.IsEnabled = true;
            wallCutBeam.IsEnabled = true;
            wallCutFloor.IsEnabled = true;

            beamCutCol.IsEnabled = true;
            beamCutFloor.IsEnabled = true;
            beamCutWall.IsEnabled = true;

            floorCutCol.IsEnabled = true;
            floorCutWall.IsEnabled = true;
            floorCutBeam.IsEnabled = true;
        }

        /// <summary>
        /// Checking and unchecking both invert every level, so each click on "反选" flips all. For
        /// example, [01 ✓, 02 ✗] becomes [01 ✗, 02 ✓].
        /// </summary>
        private void chk_Inverse_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in checkLevelModel)
            {
                item.IsChecked = !item.IsChecked;
            }
            // Recomputed here because the flags just changed. Without this line, JoinLevels would
            // keep returning the ids from before the flip.
            SelectLevelList = (from Check in checkLevelModel where Check.IsChecked select Check.ID).ToList();
        }

        private void chk_Inverse_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in checkLevelModel)
            {
                item.IsChecked = !item.IsChecked;
            }
            SelectLevelList = (from Check in checkLevelModel where Check.IsChecked select Check.ID).ToList();
        }

        /// <summary>
        /// Rebuilt from the IsChecked flags when the list box selection changes.
        /// </summary>
        private void checkedListBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the IsChecked flags are read, not the list box's selected items. A row that is
            // selected but not checked is left out.
            SelectLevelList = (from Check in checkLevelModel
                               where Check.IsChecked
                               select Check.ID).ToList();
        }

        /// <summary>
        /// floorCutBeam gets this handler from XAML, so the beam/slab pair is linked from both
        /// sides, unlike the other five pairs.
        /// </summary>
        private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
        {
            // The sender is compared by reference with the two boxes, and any other sender falls
            // through without effect.
            CheckBox checkObj = sender as CheckBox;

            if (checkObj == floorCutBeam)
            {
                if (checkObj.IsChecked == true)
                {
                    // CheckBox_Checked is detached so that setting beamCutFloor does not run that
                    // handler's Checked path. Setting it to false still raises Unchecked, which
                    // reaches CheckBox_Checked and sets floorCutBeam to true. That is its current
                    // value, so no further event follows.
                    beamCutFloor.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutFloor.IsChecked = false;
                    beamCutFloor.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                else
                {
                    beamCutFloor.Checked -= new RoutedEventHandler(CheckBox_Checked);
                    beamCutFloor.IsChecked = true;
                    beamCutFloor.Checked += new RoutedEventHandler(CheckBox_Checked);
                }
                return;
            }

            if (checkObj == beamCutFloor)
            {
                if (checkObj.IsChecked == true)
                {
                    // The beamCutFloor branch runs only if beamCutFloor also raises this handler.
                    // Here the handler being detached is CheckBox_Checked_1, because that is the
                    // one floorCutBeam carries.
                    floorCutBeam.Checked -= new RoutedEventHandler(CheckBox_Checked_1);
                    floorCutBeam.IsChecked = false;
                    floorCutBeam.Checked += new RoutedEventHandler(CheckBox_Checked_1);
                }
                else
                {
                    floorCutBeam.Checked -= new RoutedEventHandler(CheckBox_Checked_1);
                    floorCutBeam.IsChecked = true;
                    floorCutBeam.Checked += new RoutedEventHandler(CheckBox_Checked_1);
                }
                return;
            }
        }
    }
}
