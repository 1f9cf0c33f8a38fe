using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    public class XcBeamXLService : XcBeamBaseService
    {
        private readonly XcBeamXL _xcBeamXL;

        public List<RalvoZaDataForShape> ProcessebarRules()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// Both support-bar methods throw before reading their list, so a null, empty or filled
        /// list gives the same ApplicationException.
        /// </summary>
        public List<RalvoZaDataForShape> GetRightSupportBars(List<RalvoZaGeo> rightRebarInfo)
        {
            throw new System.ApplicationException();
        }

        public List<RalvoZaDataForShape> GetLeftSupportBars(List<RalvoZaGeo> leftRebarInfo)
        {
            throw new System.ApplicationException();
        }

        public List<RalvoZaDataForShape> GetXLUpLongBars()
        {
            throw new System.ApplicationException();
        }

        public List<RalvoZaDataForShape> GetXLDownLongBars()
        {
            throw new System.ApplicationException();
        }

        public List<RalvoZaDataForShape> GetVariableCrossSectionXLDownLongBars()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// These override the base stirrup and torsion queries, so calls through an
        /// XcBeamBaseService reference reach these bodies and throw ApplicationException.
        /// </summary>
        public override List<RalvoZaDataForShape> GetStirrupBars()
        {
            throw new System.ApplicationException();
        }

        public override List<RalvoZaDataForShape> GetStructureOrTorsionRebar()
        {
            throw new System.ApplicationException();
        }

        private List<RalvoZaDataForShape> ProcessingStirrupBarRules(XYZ stirrupRebarOrigin, double width, double hight, int hookNum, bool barsOnNormalSide = true)
        {
            throw new System.ApplicationException();
        }

        private void CheckRulues(RalvoZaGeo rebarInfo, double xVecOffset, int i, RalvoZaDataForShape beamRebar)
        {
            throw new System.ApplicationException();
        }
    }
}
