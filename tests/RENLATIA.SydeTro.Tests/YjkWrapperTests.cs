using System;
using System.Collections.Generic;
using System.Text;
using RENLATIA.YJK;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The YJK record wrappers on small buffers written here in the layout the wrappers read.
    /// </summary>
    public class YjkWrapperTests
    {
        [Fact]
        public void ACoredSlabPositionReadsItsEightEdgeWidths()
        {
            // Left and upper start 100, X1 to X8 all 50, right and lower start 1000.
            var data = new byte[72];
            BitConverter.GetBytes(100.0).CopyTo(data, 0);
            BitConverter.GetBytes(100.0).CopyTo(data, 8);
            for (int i = 0; i < 8; i++)
                BitConverter.GetBytes(50f).CopyTo(data, 16 + 4 * i);
            BitConverter.GetBytes(1000.0).CopyTo(data, 48);
            BitConverter.GetBytes(1000.0).CopyTo(data, 56);

            var position = new CoredSlabPositionWrapper(data, 0, 0, 1);

            Assert.Equal(50, position.X8);
            Assert.Equal(900, position.实心板长X);
        }

        [Fact]
        public void ALoadReadsItsCustomNameAndMessageStart()
        {
            var data = new byte[800];
            BitConverter.GetBytes(2).CopyTo(data, 500);
            Encoding.ASCII.GetBytes("Q1").CopyTo(data, 508);

            var load = new LoadWrapper(data, 0, YJKVersion.None);

            Assert.Equal("Q1", load.CustomName);
            Assert.Equal(24 + 2, load.MessageStart);
        }

        [Fact]
        public void MoreParameterValuesMakeRoomAtTheEndOfTheirElement()
        {
            // Name count 4, a length mark of 8 (one value) at 20, its 8-byte slot, then the next
            // element's int at 32.
            var data = new byte[36];
            BitConverter.GetBytes(4).CopyTo(data, 12);
            BitConverter.GetBytes(8).CopyTo(data, 20);
            BitConverter.GetBytes(777).CopyTo(data, 32);
            var parameter = new ParameterWrapper(data, 0, 0, 1);

            parameter.MaterialInfo = new List<double> { 5, 6 };

            Assert.Equal(new List<double> { 5, 6 }, parameter.MaterialInfo);
            Assert.Equal(777, BitConverter.ToInt32(parameter.GetBuffer(), parameter.End));
        }

        [Fact]
        public void AWallPositionWithoutSectionsIsItsFixedLength()
        {
            var position = new WallPositionWrapper(new byte[200], 0, YJKVersion.None);

            Assert.Equal(34 * sizeof(int) + 16, position.Size);
        }

        [Fact]
        public void AWallNumberReadsItsTailPastThePairsOfTheSecondTable()
        {
            // Two layers: a first-table entry of 4 at 84, a second-table entry (1, 0, 5, 0) at
            // 108 whose five pairs fill 108 to 148; U11 is 128 past Count2 and those five pairs.
            var data = new byte[256];
            BitConverter.GetBytes(2).CopyTo(data, 40);
            BitConverter.GetBytes(4).CopyTo(data, 84);
            BitConverter.GetBytes(1).CopyTo(data, 108);
            BitConverter.GetBytes(5).CopyTo(data, 116);
            BitConverter.GetBytes(77).CopyTo(data, 128 + 4 + 5 * 8);

            var wall = new WallNumWrapper(data, 0, 0, 1);

            Assert.Equal(77, wall.U11);
        }

        [Fact]
        public void AMiddlesListSpansItsCountsAndInnerBlocks()
        {
            // An inner block: count 5, then five 12-byte entries; a middles list of one middle.
            var inner = new byte[8 + 5 * 12];
            BitConverter.GetBytes(5).CopyTo(inner, 0);
            var ins = new MiddleInsWrapper();
            ins.Parse(inner, 0);
            var outer = new byte[12 + 176];
            BitConverter.GetBytes(1).CopyTo(outer, 0);
            var middles = new MiddlesWrapper();
            middles.Parse(outer, 0);
            middles.Parents[0]._middle = ins;

            Assert.Equal(4 + 5 * 12, ins.Size);
            Assert.Equal(4 + 176 + 4 + 5 * 12, middles.Size);
        }

        [Fact]
        public void ASpaceLoadReadsItsDistributionModeAfterTheLoadValue()
        {
            // Load value 2.5 as the double at 16, distribution mode 1 (normal) at 24.
            var data = new byte[88];
            BitConverter.GetBytes(2.5).CopyTo(data, 16);
            BitConverter.GetBytes(1).CopyTo(data, 24);

            var load = new SpaceLoadWrapper(data, 0, YJKVersion.None);

            Assert.Equal(2.5, load.荷载值);
            Assert.Equal(SpaceLoadWrapper.Type2.法线, load.导荷方式);
        }

        [Fact]
        public void AnUnnamedSectionStoresBarOnlyAndSteelConcreteAsTheCodesItReads()
        {
            // Both string lengths 0, so the material code is the int at 360 + 304.
            var section = new UnSectionWrapper(new byte[700], 0, YJKVersion.None);

            section.MaterialType = SydeTro.Material.MaterialType.RebarOnly;
            Assert.Equal(8, section.Material);
            section.MaterialType = SydeTro.Material.MaterialType.SteelReinforcedConcrete;
            Assert.Equal(9, section.Material);
            Assert.Equal(SydeTro.Material.MaterialType.SteelReinforcedConcrete, section.MaterialType);
        }
    }
}
