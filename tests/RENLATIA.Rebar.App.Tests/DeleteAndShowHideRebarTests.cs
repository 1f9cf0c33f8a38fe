/*
 * Tests deleting bars, showing and hiding groups of bars, and listing the rows of a selection.
 * They use two walls and three bars whose rows the constructor records with RalvoZaBll. Each test
 * checks the bars in the order bars[0..2], through IsValidObject or IsHidden, and checks the
 * recorded UniqueIds or ElementIDs where rows matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Count.Bll;
using RENLATIA.Rebar.UI.FenleVio;
using RENLATIA.Rebar.UI.Model.DataModel;
using Xunit;
using Bar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// The commands that delete bars (with or without their rows) and show or hide groups of bars;
    /// the bar pane's rows of the selected element.
    /// </summary>
    public class DeleteAndShowHideRebarTests : SavedModel
    {
        private readonly Wall wall;
        private readonly Wall otherWall;
        private readonly Bar[] bars;

        public DeleteAndShowHideRebarTests()
        {
            wall = Add(new Wall(doc));
            otherWall = Add(new Wall(doc));
            // bars[0] and bars[1] sit on wall, with kinds 水平筋 and 竖向筋; bars[2] sits on otherWall
            // as 水平筋. The tests index bars in this order.
            bars = Make(() => new[] { AddBar(wall, "水平筋"), AddBar(wall, "竖向筋"), AddBar(otherWall, "水平筋") });
            // One row per bar, keyed by its host's integer id and its UniqueId, so deletions can
            // be checked against the rows.
            new RalvoZaBll(XcRevitGlobleData.GetDBConnectString(doc)).Insert(null, bars.Select(o => new RalvoZaDB { HostId = o.GetHostId().IntegerValue, RebarUniqeId = o.UniqueId }).ToList());
        }

        private Bar AddBar(Wall host, string kind)
        {
            var bar = doc.Add(new Bar(doc));
            bar.SetHostId(doc, host.Id);
            bar.AddParameter("钢筋类型").Set(kind);
            return bar;
        }

        private string[] RowUniqueIds() => Rows().Select(o => o.RebarUniqeId).ToArray();

        [Fact]
        public void DeleteRemovesThePickedBarsAndTheBarsOfPickedHostsWithTheirRows()
        {
            // The picks mix a host and a bar: otherWall takes bars[2] with it, and bars[1] goes on
            // its own. true removes their rows too, leaving only the row of bars[0].
            Assert.Equal(Result.Succeeded, new XcDeleteRebar().DeleteRebars(doc, new List<ElementId> { otherWall.Id, bars[1].Id }, true));

            Assert.Equal(new[] { true, false, false }, bars.Select(o => o.IsValidObject));
            Assert.Equal(new[] { bars[0].UniqueId }, RowUniqueIds());
            Assert.NotNull(doc.GetElement(otherWall.Id));
        }

        [Fact]
        public void DeleteWithoutTheDataKeepsTheRows()
        {
            // With false the rows stay: both of wall's bars go, yet all three rows remain.
            Assert.Equal(Result.Succeeded, new XcDeleteRebar().DeleteRebars(doc, new List<ElementId> { wall.Id }, false));

            Assert.Equal(new[] { false, false, true }, bars.Select(o => o.IsValidObject));
            Assert.Equal(3, RowUniqueIds().Length);
        }

        [Fact]
        public void DeleteWithNothingPickedEndsCancelledAndLeavesTheBars()
        {
            Assert.Equal(Result.Cancelled, Run(new XcDeleteRebar(), out _));
            // A pick holding only the active view, which is neither a bar nor a host, also ends
            // Cancelled.
            Assert.Equal(Result.Cancelled, new XcDeleteRebar().DeleteRebars(doc, new List<ElementId> { doc.ActiveView.Id }, true));
            Assert.All(bars, o => Assert.True(o.IsValidObject));
        }

        [Fact]
        public void ShowHideHidesOneGroupAndShowsAnother()
        {
            var view = doc.ActiveView;
            // bars[1] is hidden first, so the test shows that the ticked group is made visible
            // again.
            view.HideElements(new List<ElementId> { bars[1].Id });
            // The window's tree: the walls' category over a group a bar kind. Ticking the category
            // ticks its groups; OK shows the ticked groups and hides the others.
            var groups = RalvoZaShowHide.GetRebars(doc).GroupBy(o => o.LookupParameter("钢筋类型").AsString())
                .Select(g => new FamilyNode { Name = g.Key, Tag = g.ToList() }).ToList();
            new FamilyNode { Name = "墙", Children = groups }.IsSelected = true;
            // After 水平筋 is unticked, only the 竖向筋 group, which holds bars[1], stays ticked.
            // bars[0] and bars[2] are therefore hidden.
            groups.Single(o => o.Name == "水平筋").IsSelected = false;

            Assert.Equal(Result.Succeeded, new RalvoZaShowHide().SetRebarVisibility(doc,
                groups.Where(o => o.IsSelected.Value).SelectMany(o => o.Tag), groups.Where(o => !o.IsSelected.Value).SelectMany(o => o.Tag)));

            Assert.Equal(new[] { true, false, true }, bars.Select(o => o.IsHidden(view)));
            // With both lists empty there is nothing to change, and the call ends Cancelled.
            Assert.Equal(Result.Cancelled, new RalvoZaShowHide().SetRebarVisibility(doc, new Bar[0], new Bar[0]));
        }

        [Fact]
        public void PaneListsTheRowsOfTheSelectedHostOrBarEachSelectingItsBar()
        {
            var application = new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = new UIDocument(doc) };
            // bars[1] is deleted from the document while its row stays.
            Make(() => doc.Delete(bars[1].Id));

            // A host gives the rows of its bars still in the document, a bar its own row.
            List<RalvoZaDB> rows = DockableDialogRows.GetRows(application, wall.Id);
            Assert.Equal(new[] { bars[0].Id }, rows.Select(o => o.ElementID));
            Assert.Equal(new[] { bars[2].Id }, DockableDialogRows.GetRows(application, bars[2].Id).Select(o => o.ElementID));
            // A double-click selects the row's bar through the application the row carries.
            Assert.Same(application, rows[0].Document);
        }
    }
}
