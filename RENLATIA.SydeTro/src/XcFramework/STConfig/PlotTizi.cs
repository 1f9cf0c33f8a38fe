/*
 * Collects on/off choices for a 梯字 drawing layout: which embed and hole columns to draw, which
 * beam, column and plate rebar groups to include, and which element kinds embeds and holes should
 * avoid. These are plain auto-properties without change notification. GetKey is the only logic. It
 * walks a fixed sequence of the flags and returns the names of those that are true, so the result
 * can be read by name instead of through forty separate booleans.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 梯字套图方式
    /// </summary>
    [Serializable]
    public class PlotTizi
    {
        #region 埋件列
        /// <summary>
        /// Embed-column flags. All three default to false, and each is reported by GetKey under its
        /// own property name.
        /// </summary>
        public bool Embe { get; set; }
        public bool EmbeTag { get; set; }
        public bool EmbeTable { get; set; }
        #endregion

        #region 预留孔列
        /// <summary>
        /// Hole-column flags. GetKey reports them right after the embed flags, in this declared
        /// order.
        /// </summary>
        public bool Hole { get; set; }
        public bool HoleTag { get; set; }
        public bool HoleTable { get; set; }
        #endregion
        #region 梁筋梯字
        /// <summary>
        /// 主框架梁上部筋梯字
        /// </summary>
        public bool MainBeamTop { get; set; }
        /// <summary>
        /// 主框架梁下部筋梯字
        /// </summary>
        public bool MainBeamBottom { get; set; }
        /// <summary>
        /// 主框架梁侧部筋梯字
        /// </summary>
        public bool MainBeamSide { get; set; }
        /// <summary>
        /// 次梁框架梁上部筋筋梯字
        /// </summary>
        public bool SecondaryBeamTop { get; set; }
        /// <summary>
        /// 次梁框架梁下部筋梯字
        /// </summary>
        public bool SecondaryBeamBottom { get; set; }
        /// <summary>
        /// 次梁框架梁侧部筋梯字
        /// </summary>
        public bool SecondaryBeamSide { get; set; }
        /// <summary>
        /// 梁上部筋梯字
        /// </summary>
        public bool BeamTop { get; set; }
        /// <summary>
        /// 梁下部筋梯字
        /// </summary>
        public bool BeamBottom { get; set; }
        /// <summary>
        /// 梁侧部筋梯字
        /// </summary>
        public bool BeamSide { get; set; }
        #endregion

        #region 柱侧筋筋梯字
        /// <summary>
        /// Reported by GetKey after all nine beam-group keys.
        /// </summary>
        public bool ColumnSide { get; set; }
        #endregion

        #region 板筋梯字
        /// <summary>
        /// GetKey reports these right after the hole flags, ahead of the beam groups, even though
        /// they are declared after the beams.
        /// </summary>
        public bool PlateTop { get; set; }
        public bool PlateBottom { get; set; }
        #endregion

        #region 第二列
        /// <summary>
        /// Beam, Plate and Wall are stored with the rest, but GetKey never adds them, so they never
        /// appear in its result.
        /// </summary>
        public bool Beam { get; set; }
        public bool Plate { get; set; }
        public bool Wall { get; set; }
        #endregion

        #region 第三列
        /// <summary>
        /// None is also left out of GetKey, so setting it changes no key list.
        /// </summary>
        public bool None { get; set; }
        #endregion

        #region 避让对象
        #region 埋件出图避让对象
        /// <summary>
        /// Embed avoidance flags, one per kind of element or annotation. GetKey emits them in this
        /// declared order, after ColumnSide.
        /// </summary>
        public bool EmbeFilterBeam { get; set; }
        public bool EmbeFilterBrace { get; set; }
        public bool EmbeFilterColumn { get; set; }
        public bool EmbeFilterFloor { get; set; }
        public bool EmbeFilterWall { get; set; }

        public bool EmbeFilterText { get; set; }
        public bool EmbeFilterOtherInstance { get; set; }
        public bool EmbeFilterFill { get; set; }
        public bool EmbeFilterDimension { get; set; }
        #endregion

        #region 预留孔洞避让对象
        /// <summary>
        /// The hole avoidance flags match the embed ones name for name. GetKey emits them last.
        /// </summary>
        public bool HoleFilterBeam { get; set; }
        public bool HoleFilterBrace { get; set; }
        public bool HoleFilterColumn { get; set; }
        public bool HoleFilterFloor { get; set; }
        public bool HoleFilterWall { get; set; }

        public bool HoleFilterText { get; set; }
        public bool HoleFilterOtherInstance { get; set; }
        public bool HoleFilterFill { get; set; }
        public bool HoleFilterDimension { get; set; }
        #endregion
        #endregion

        /// <summary>
        /// Builds a list of the names of the true flags, in the order checked below. Each name is a
        /// literal spelled exactly as its property, so a renamed property needs its literal updated
        /// too. Each flag is tested once, so no name repeats and the list holds at most 36 entries.
        /// For example, with Embe, HoleTable and EmbeFilterWall set, the result is Embe, HoleTable,
        /// EmbeFilterWall.
        /// </summary>
        public List<string> GetKey()
        {
            // A new list is made on every call, so a caller may change the result without touching
            // this object.
            var result = new List<string>();

            #region 埋件
            if (this.Embe)
            {
                result.Add("Embe");
            }
            if (this.EmbeTag)
            {
                result.Add("EmbeTag");
            }
            if (this.EmbeTable)
            {
                result.Add("EmbeTable");
            }
            #endregion
            #region 预留孔
            if (this.Hole)
            {
                result.Add("Hole");
            }
            if (this.HoleTag)
            {
                result.Add("HoleTag");
            }
            if (this.HoleTable)
            {
                result.Add("HoleTable");
            }
            #endregion
            #region 板
            // Plate keys come before beam keys, so anything reading the result by position sees
            // PlateTop and PlateBottom first after the hole keys.
            if (this.PlateTop)
            {
                result.Add("PlateTop");
            }
            if (this.PlateBottom)
            {
                result.Add("PlateBottom");
            }
            #endregion

            #region 梁
            #region 主框架梁
            if (this.MainBeamTop)
            {
                result.Add("MainBeamTop");
            }
            if (this.MainBeamBottom)
            {
                result.Add("MainBeamBottom");
            }
            if (this.MainBeamSide)
            {
                result.Add("MainBeamSide");
            }
            #endregion
            #region 次梁
            if (this.SecondaryBeamTop)
            {
                result.Add("SecondaryBeamTop");
            }
            if (this.SecondaryBeamBottom)
            {
                result.Add("SecondaryBeamBottom");
            }
            if (this.SecondaryBeamSide)
            {
                result.Add("SecondaryBeamSide");
            }
            #endregion
            #region 梁
            if (this.BeamTop)
            {
                result.Add("BeamTop");
            }
            if (this.BeamBottom)
            {
                result.Add("BeamBottom");
            }
            if (this.BeamSide)
            {
                result.Add("BeamSide");
            }
            #endregion
            #endregion

            #region 梁
            #region 柱侧筋
            // ColumnSide follows the nine beam keys and precedes all avoidance keys.
            if (this.ColumnSide)
            {
                result.Add("ColumnSide");
            }

            #endregion
            #endregion

            #region 避让图元
            #region 埋件图元
            // Avoidance keys are appended after all drawing keys, with the embed ones first.
            if (this.EmbeFilterBeam)
            {
                result.Add("EmbeFilterBeam");
            }
            if (this.EmbeFilterBrace)
            {
                result.Add("EmbeFilterBrace");
            }
            if (this.EmbeFilterColumn)
            {
                result.Add("EmbeFilterColumn");
            }
            if (this.EmbeFilterFloor)
            {
                result.Add("EmbeFilterFloor");
            }
            if (this.EmbeFilterWall)
            {
                result.Add("EmbeFilterWall");
            }
            if (this.EmbeFilterText)
            {
                result.Add("EmbeFilterText");
            }
            if (this.EmbeFilterOtherInstance)
            {
                result.Add("EmbeFilterOtherInstance");
            }
            if (this.EmbeFilterFill)
            {
                result.Add("EmbeFilterFill");
            }
            if (this.EmbeFilterDimension)
            {
                result.Add("EmbeFilterDimension");
            }
            #endregion

            #region 预留孔图元
            if (this.HoleFilterBeam)
            {
                result.Add("HoleFilterBeam");
            }
            if (this.HoleFilterBrace)
            {
                result.Add("HoleFilterBrace");
            }
            if (this.HoleFilterColumn)
            {
                result.Add("HoleFilterColumn");
            }
            if (this.HoleFilterFloor)
            {
                result.Add("HoleFilterFloor");
            }
            if (this.HoleFilterWall)
            {
                result.Add("HoleFilterWall");
            }
            if (this.HoleFilterText)
            {
                result.Add("HoleFilterText");
            }
            if (this.HoleFilterOtherInstance)
            {
                result.Add("HoleFilterOtherInstance");
            }
            if (this.HoleFilterFill)
            {
                result.Add("HoleFilterFill");
            }
            if (this.HoleFilterDimension)
            {
                result.Add("HoleFilterDimension");
            }
            #endregion
            #endregion

            // When no flag is true, the list returned is empty, never null.
            return result;
        }
    }
}
