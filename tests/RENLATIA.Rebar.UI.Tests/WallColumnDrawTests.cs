/*
 * Each test builds the same 800 x 200 mm section through Section, turning millimetres into feet
 * with Mm. It then drives the draw model and checks its faces in DicColumRebar, its bars, its
 * hoops and the group detail it hands back. Points pass through the conversion to feet, so they
 * are compared with a six-digit comparer or an IsAlmostEqualTo tolerance rather than exactly.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.ViewModel.DrawCommon;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The rules the wall-column bar window rests on: its section, the bars drawn on it, undo and
    /// redo, and the detail it hands back.
    /// </summary>
    public class WallColumnDrawTests
    {
        /// <summary>
        /// Every point lies in the plane z = 0, and the coordinates are given in millimetres.
        /// </summary>
        private static XYZ Mm(double x, double y) => new XYZ(x.MmToFeet(), y.MmToFeet(), 0);

        /// <summary>An 800 x 200 mm section, bars 30 mm in from its faces, at most 200 mm apart.</summary>
        private static XcWallColumnDrawModel Section() =>
            new XcWallColumnDrawModel(new Dictionary<string, List<XYZ>> { { "Jj", new List<XYZ> { Mm(0, 0), Mm(0, 0), Mm(800, 0), Mm(800, 200), Mm(0, 200) } } },
                30.0.MmToFeet(), 200.0.MmToFeet());

        [Fact]
        public void AutoMatchPutsBarsOnEveryFaceWithAHoopThroughTheCorners()
        {
            var model = Section();

            model.AutoMatch();

            // The bars sit 30 mm in from the faces, so the corners are at 30 and 770 along the
            // long side and at 30 and 170 along the short side. On a 740 mm face, 4 gaps is the
            // fewest that keeps each gap at or under 200. That gives 3 middle bars per long face,
            // so 4 corners plus 2 × 3 middle bars makes 10.
            Assert.Equal(4, model.DicColumRebar.Count);
            // 740 mm faces get four gaps of 185 mm, the 140 mm faces none between their corners.
            Assert.Equal(10, model.Rebars.Count);
            // The first middle bar on the bottom face is one 185 mm gap from the corner: 30 + 185
            // = 215.
            Assert.Contains(model.Rebars, o => o.IsAlmostEqualTo(Mm(215, 30), 1e-6));
            var hoop = Assert.Single(model.Stirrups);
            // The hoop goes round the corner bars in the outline's order.
            Assert.Equal(new[] { Mm(30, 170), Mm(30, 30), Mm(770, 30), Mm(770, 170) }, hoop, new XcComparer.XcXyzComparer(6));

            // JJ holds the 4 corner bars and BMJ the 6 middle bars, and the hoop's 4 points become
            // OutEndPoints.
            var detail = model.GetGroupDetail();
            Assert.Equal(4, detail.JJ.LongBarInfos.Count);
            Assert.Equal(6, detail.BMJ.LongBarInfos.Count);
            Assert.Equal(4, detail.OutEndPoints.Count);
            Assert.Single(detail.Stirrups);
        }

        [Fact]
        public void FacesThenBarsAreUndoneAndRedoneStepByStepAndANewChangeDropsTheRedo()
        {
            var model = Section();
            // The picked point lies 50 mm below the bottom face, so that face is taken, under key
            // 1. Filling it gives 2 corners plus the 3 middle bars of a 740 mm face, which makes
            // 5.
            model.DrawEdgeRebar(Mm(400, -50));
            model.DrewHengdiRein();
            Assert.Equal(new[] { 1 }, model.DicColumRebar.Keys);
            Assert.Equal(5, model.Rebars.Count);

            model.Undo();
            Assert.Empty(model.Rebars);
            Assert.Single(model.DicColumRebar);
            // The first Undo takes back the bars and the second takes back the face. The third
            // finds nothing to undo and is expected not to throw.
            model.Undo();
            Assert.Empty(model.DicColumRebar);
            model.Undo();

            model.Redo();
            model.Redo();
            Assert.Equal(5, model.Rebars.Count);

            model.Undo();
            // A new face drawn after an Undo empties the redo history, so the following Redo
            // brings back no bars. The point lies 50 mm left of the section, so its left face is
            // added as a second face.
            model.DrawEdgeRebar(Mm(-50, 100));
            model.Redo();
            Assert.Empty(model.Rebars);
            Assert.Equal(2, model.DicColumRebar.Count);
        }

        [Fact]
        public void DeletingBarsKeepsTheFacesAndDeletingAllClearsThemUntilUndone()
        {
            var model = Section();
            model.AutoMatch();

            // DelRebar empties both the bars and the hoops but keeps the faces. DelAll then clears
            // the faces as one step that Undo can take back.
            model.DelRebar();
            Assert.Empty(model.Rebars);
            Assert.Empty(model.Stirrups);
            Assert.Equal(4, model.DicColumRebar.Count);

            model.DelAll();
            Assert.Empty(model.DicColumRebar);
            model.Undo();
            Assert.Equal(4, model.DicColumRebar.Count);
        }

        [Fact]
        public void TwoPickedBarsMakeATieAndARingOfPickedBarsClosedOnItsFirstMakesAStirrup()
        {
            var model = Section();
            model.AutoMatch();

            // A pick 5 mm off the bar at (215, 30) takes that bar. GetHookState stays true while
            // half a tie is waiting, and the second pick completes the tie.
            model.PickHookBar(Mm(220, 40));
            Assert.True(model.GetHookState());
            model.PickHookBar(Mm(220, 160));
            Assert.False(model.GetHookState());
            Assert.Equal(new[] { Mm(215, 30), Mm(215, 170) }, Assert.Single(model.HookBars), new XcComparer.XcXyzComparer(6));

            foreach (var point in new[] { Mm(30, 30), Mm(215, 30), Mm(215, 170), Mm(30, 170) })
                model.PickStirrupBar(point);
            Assert.Single(model.Stirrups);
            // A pick near the ring's first bar at (30, 30) closes the ring into a second stirrup
            // of 4 points.
            model.PickStirrupBar(Mm(35, 35));
            Assert.Equal(4, model.Stirrups[1].Count);
            // The detail counts three stirrups: the hoop, the new ring and the tie from HookBars.
            Assert.Equal(3, model.GetGroupDetail().Stirrups.Count);
        }

        [Fact]
        public void AChangedDiameterGoesToTheCornerBarsTheMiddleBarsOrBoth()
        {
            var model = Section();
            model.AutoMatch();

            // Jb reaches only the corner bars in JJ, Zb only the middle bars in BMJ, and All
            // reaches both groups.
            model.SetDiameter(25, XcZjRebarType.Jb);
            var detail = model.GetGroupDetail();
            Assert.All(detail.JJ.LongBarInfos, o => Assert.Equal(25, o.Diameter));
            Assert.All(detail.BMJ.LongBarInfos, o => Assert.NotEqual(25, o.Diameter));

            model.SetDiameter(16, XcZjRebarType.Zb);
            detail = model.GetGroupDetail();
            Assert.Equal(new[] { 25, 16 }, new[] { detail.JJ.Diameter, detail.BMJ.Diameter });
            Assert.All(detail.BMJ.LongBarInfos, o => Assert.Equal(16, o.Diameter));

            model.SetDiameter(20, XcZjRebarType.All);
            detail = model.GetGroupDetail();
            Assert.All(detail.JJ.LongBarInfos.Concat(detail.BMJ.LongBarInfos), o => Assert.Equal(20, o.Diameter));
        }
    }
}
