/*
 * Copies values into static state that other code reads. SetOtherAtrribute derives the project
 * folder and a building number from a document path into RebarUtil. SetValue copies the drawing
 * options of an XcSettingInfo into RebarInfoDrawOption. Both overwrite what was there, so the
 * latest call decides what every reader sees. Enum options arrive as member names and are parsed
 * back into their enum types.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Enum;
using RENLATIA.Rebar.UI.Model;
using System;
using System.Linq;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Revit类如何访问其他类的静态变量
    /// </summary>
    public static class XcRevitGlobleData
    {
        public static void SetOtherAtrribute(string DocPath)
        {
            // The folder is the path without its file name; for example, C:\Work\A-2-B.rvt gives
            // C:\Work.
            RebarUtil.ProjectDir = System.IO.Path.GetDirectoryName(DocPath);

            // The markers -1- to -6- are tested in that order and the first one found wins, so a
            // path holding both -2- and -3- gives "2". The whole path is searched, folder names
            // included. A path with none of them, or only a higher number such as -7-, sets
            // BuildingNo to an empty string.
            if (DocPath.Contains("-1-"))
                RebarUtil.BuildingNo = "1";
            else if (DocPath.Contains("-2-"))
                RebarUtil.BuildingNo = "2";
            else if (DocPath.Contains("-3-"))
                RebarUtil.BuildingNo = "3";
            else if (DocPath.Contains("-4-"))
                RebarUtil.BuildingNo = "4";
            else if (DocPath.Contains("-5-"))
                RebarUtil.BuildingNo = "5";
            else if (DocPath.Contains("-6-"))
                RebarUtil.BuildingNo = "6";
            else
                RebarUtil.BuildingNo = "";
        }

        public static void SetValue(XcSettingInfo _settingInfo)
        {
            // A null settings object leaves all current options unchanged.
            if (_settingInfo == null)
                return;

            RebarInfoDrawOption.DiamWDraw = _settingInfo.DiamWDraw;

            RebarInfoDrawOption.RulerColor = _settingInfo.RulerColor;
            RebarInfoDrawOption.RulerSize = _settingInfo.RulerSize;

            RebarInfoDrawOption.RulerLength = _settingInfo.RulerLength;
            RebarInfoDrawOption.DiamFill = _settingInfo.DiamFill;

            RebarInfoDrawOption.DimLeft = _settingInfo.DimLeft;
            RebarInfoDrawOption.DimUp = _settingInfo.DimUp;

            RebarInfoDrawOption.LineTop = _settingInfo.LineTop;
            RebarInfoDrawOption.LineTopLineSpace = _settingInfo.LineTopLineSpace;

            RebarInfoDrawOption.NumXOffset = _settingInfo.NumXOffset;
            RebarInfoDrawOption.NumYOffset = _settingInfo.NumYOffset;
            RebarInfoDrawOption.ShapeR = _settingInfo.ShapeR;

            RebarInfoDrawOption.ShapeG = _settingInfo.ShapeG;

            RebarInfoDrawOption.ShapeB = _settingInfo.ShapeB;

            RebarInfoDrawOption.ShapeSize = _settingInfo.ShapeSize;

            RebarInfoDrawOption.ShapeImageHeight = _settingInfo.ShapeImageHeight;
            RebarInfoDrawOption.ShapeImageWidth = _settingInfo.ShapeImageWidth;
            RebarInfoDrawOption.ShapeDWidth = _settingInfo.ShapeDWidth;
            RebarInfoDrawOption.ShapeDHeight = _settingInfo.ShapeDHeight;
            RebarInfoDrawOption.HookSpace = _settingInfo.HookSpace;
            RebarInfoDrawOption.LapAB = _settingInfo.LapAB;

            RebarInfoDrawOption.LapWidth = _settingInfo.LapWidth;
            RebarInfoDrawOption.LapHeight = _settingInfo.LapHeight;
            RebarInfoDrawOption.LapOffset = _settingInfo.LapOffset;
            RebarInfoDrawOption.LapLeft = _settingInfo.LapLeft;
            RebarInfoDrawOption.LapUp = _settingInfo.LapUp;

            RebarInfoDrawOption.LapTextHeight = _settingInfo.LapTextHeight;
            // Enum.Parse needs an exact, case-matching member name of the enum, and any other name
            // throws. Options assigned above then stay changed while those below keep their old
            // values. The same rule holds for the draw number, slab and formula types parsed
            // further down.
            RebarInfoDrawOption.LapTextPlace = (RENLATIA.Common.Enum.LapPosition)Enum.Parse(typeof(RENLATIA.Common.Enum.LapPosition), _settingInfo.LapTextPlace);

            RebarInfoDrawOption.DrawNumType = (DrawNumType)Enum.Parse(typeof(DrawNumType), _settingInfo.DrawNumType);

            RebarInfoDrawOption.DelZeroWeight = _settingInfo.DelZeroWeight;
            RebarInfoDrawOption.OneRowTransfer = _settingInfo.OneRowTransfer;
            // The old dictionary is emptied before being replaced, unless it is already the settings'
            // own instance. Afterwards RebarInfoDrawOption and the settings object refer to the same
            // dictionary instance.
            if (!ReferenceEquals(RebarInfoDrawOption.DictRebarNameData, _settingInfo.DictRebarNameData))
                RebarInfoDrawOption.DictRebarNameData.Clear();
            RebarInfoDrawOption.DictRebarNameData = _settingInfo.DictRebarNameData;

            RebarInfoDrawOption.DefaultFont = _settingInfo.DefaultFont;

            RebarInfoDrawOption.SlabRebarType = (SlabTolRebarType)Enum.Parse(typeof(SlabTolRebarType), _settingInfo.SlabRebarType);
            RebarInfoDrawOption.ColumnFormulaType = (RebarFormulaType)Enum.Parse(typeof(RebarFormulaType), _settingInfo.ColumnFormulaType);
            RebarInfoDrawOption.BeamFormulaType = (RebarFormulaType)Enum.Parse(typeof(RebarFormulaType), _settingInfo.BeamFormulaType);



        }

    }
}
