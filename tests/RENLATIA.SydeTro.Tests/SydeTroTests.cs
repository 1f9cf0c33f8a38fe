/*
 * Tests XmlSerializer round trips of ControledObservableCollection with items of derived types and
 * a null item. They also cover the four hooks that can refuse an add, a set, a remove or a clear.
 * Further tests check that NotifyPropertyChangedBase raises PropertyChanged only when the value
 * changes, and that an edit to a BottomBar reaches the slabs in its Floors.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Utils;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The rules of the model's collection and change notice that the document's export and
    /// import rest on.
    /// </summary>
    public class SydeTroTests
    {
        /// <summary>
        /// XmlInclude lets a Part list hold NamedPart items: the serializer writes their type and
        /// builds them back as NamedPart on read.
        /// </summary>
        [XmlInclude(typeof(NamedPart))]
        public class Part
        {
            [XmlAttribute]
            public string Id { get; set; }
        }

        public class NamedPart : Part
        {
            public string Name { get; set; }
        }

        public class Holder
        {
            /// <summary>
            /// Both collections are created up front, so they exist both for writing and for the
            /// serializer to fill when reading.
            /// </summary>
            public ControledObservableCollection<Part> Parts { get; set; } = new ControledObservableCollection<Part>();
            public ControledObservableCollection<string> Ids { get; set; } = new ControledObservableCollection<string>();
        }

        public class Watched : NotifyPropertyChangedBase
        {
            private double _length;
            /// <summary>
            /// SetDoubleValue compares values at three decimals before raising a change, while Set
            /// compares the string as it is.
            /// </summary>
            public double Length { get => _length; set => SetDoubleValue(ref _length, value, nameof(Length)); }

            private string _name;
            public string Name { get => _name; set => Set(ref _name, value); }
        }

        [Fact]
        public void CollectionWritesItsItemsAndReadsThemBackWithTheirOwnTypes()
        {
            var holder = new Holder();
            holder.Parts.Add(new Part { Id = "a" });
            holder.Parts.Add(new NamedPart { Id = "b", Name = "beam" });
            // The null is added to the list, but it is not written.
            holder.Parts.Add(null);
            holder.Ids.AddRange(new[] { "x", "y" });

            var serializer = new XmlSerializer(typeof(Holder));
            var text = new StringWriter();
            serializer.Serialize(text, holder);
            var back = (Holder)serializer.Deserialize(new StringReader(text.ToString()));

            // The null item is not written, so two parts come back, each as its own type.
            Assert.Equal(2, back.Parts.Count);
            Assert.Equal("a", back.Parts[0].Id);
            var named = Assert.IsType<NamedPart>(back.Parts[1]);
            Assert.Equal("beam", named.Name);
            Assert.Equal(new[] { "x", "y" }, back.Ids);
        }

        [Fact]
        public void HooksDecideWhetherAnItemGoesInOrOut()
        {
            var removed = new List<string>();
            // In order, the hooks refuse an add of an item already held, a set to null, a remove
            // whenever the item is "kept" (logging each remove they see), and every clear.
            var collection = new ControledObservableCollection<string>(
                (list, item, index) => !list.Contains(item),
                (list, item, at) => item != null,
                (list, item) => { removed.Add(item); return item != "kept"; },
                list => false);

            collection.Add("a");
            // The second "a" is refused, the null set at index 0 is refused, and the remove of
            // "kept" is logged but refused. With the clear also refused, "a" and "kept" remain.
            collection.Add("a");
            collection.Add("kept");
            collection[0] = null;
            collection.Remove("kept");
            collection.Clear();

            Assert.Equal(new[] { "a", "kept" }, collection);
            Assert.Equal(new[] { "kept" }, removed);

            // The identity collection takes no item twice.
            var identity = ControledObservableCollection<string>.CreateIdentityCollection();
            // The second "a" in the range is dropped, and the first keeps its place.
            identity.AddRange(new[] { "a", "kept", "a" });
            Assert.Equal(new[] { "a", "kept" }, identity);
        }

        [Fact]
        public void ChangeIsReportedOnlyWhenTheValueDiffers()
        {
            var watched = new Watched();
            var changes = new List<string>();
            watched.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            watched.Name = "a";
            // Setting the same name again raises nothing. At three decimals 1.2341 and 1.2344 are
            // both 1.234, so only 1.2341 and 1.3 count as changes.
            watched.Name = "a";
            watched.Length = 1.2341;
            watched.Length = 1.2344;
            watched.Length = 1.3;

            // Doubles are compared at three decimals, so 1.2344 is no change after 1.2341.
            Assert.Equal(new[] { "Name", "Length", "Length" }, changes);
            Assert.Equal(1.3, watched.Length);
        }

        [Fact]
        public void AnEditOfTheSharedSlabBarsReachesTheSlabsOfTheSet()
        {
            var shared = new BottomBar();
            var slab = new STFloorC { RebarInput = new STFloorCRIn { BotX = new OCHoop("BotX") } };
            // The slab is added to the shared bars' Floors, which is what lets the edit below
            // reach it.
            shared.Floors.Add(slab);

            // After the edit, the slab's own BotX reads the new diameters, as the assertion shows.
            shared.BotX.Diameters = new[] { 10, 12 };

            Assert.Equal(new[] { 10, 12 }, slab.RebarInput.BotX.Diameters);
        }
    }
}
