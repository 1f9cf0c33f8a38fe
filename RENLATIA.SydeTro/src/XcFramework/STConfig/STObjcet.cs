/*
 * Groups the per-element configuration sections for beams, columns, plates, walls, footings and
 * the project. All are auto-properties with no initializer, so each stays null until assigned.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
     [Serializable]
    public class STObjcet
    {

         public STBeam Beam
         {
             get;
             set;
         }        
         public STColumnConf Column
         {
             get;
             set;
         }
         public STPlate Plate
         {
             get;
             set;
         }
         public STWallConf Wall
         {
             get;
             set;
         }
         public STFootingConf Footing
         {
             get;
             set;
         }
         public STProjectConf Project
         {
             get;
             set;
         }
    }
}
