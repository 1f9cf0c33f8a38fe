/*
 * Holds slab tables as lists, one property per table, each null until assigned. SlabMatch reads
 * only tblSupportCal, looking up a row by ID; SlabTopbarType.Parse returns a list of the
 * tblSlabTopbarType element type.
 */
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    public class SlabPub
    {
        public List<AdditionalTable> tblAdditionalTable
        {
            get; 
            set;
        }

        public List<BottomCal> tblBottomCal
        {
            get;
            set;
        }

        public List<GeneralSteel> tblGeneralSteel
        {
            get;
            set;
        }

        public List<ProjectPara> tblProjectPara
        {
            get;
            set;
        }

        public List<RoomMerge> tblRoomMerge
        {
            get;
            set;
        }

        public List<SlabTopbarType> tblSlabTopbarType
        {
            get;
            set;
        }

        public List<SteelTable> tblSteelTable
        {
            get;
            set;
        }

        public List<SupportCal> tblSupportCal
        {
            get;
            set;
        }

    }
}
