/*
 * Produces the display name for a section. It normalizes frame sections, optionally converts them
 * by the SectionConvertConfig switches, optionally turns welded sections into SectionWB, and then
 * looks the result up in SectionNameConfig. FindSectionName is the public entry and runs these
 * steps in that order; a null section or a failed lookup gives SectionBase.UNKONW. Frame sections
 * are edited in place, so the caller's object keeps the rewritten Section string.
 */
using System;
using System.Linq;
using System.Text;
using RENLATIA.XcKnowledgeBase.Utils;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Section;
using System.Xml.Serialization;
using RENLATIA.SydeTro;
using RENLATIA.XcConfigFrameWork;
using RENLATIA.XcKnowledgeBase.Model.Section;

namespace RENLATIA.XcFramework.SectionName
{
    public class SectionNameFactory
    {
        public static string FindSectionName(SectionBase sect)
        {
            string strName = null;

            if (sect == null)
                return SectionBase.UNKONW;

            SectionNameFactory p_Factory = new SectionNameFactory();
            SectionBase p_obj = sect;
            // Every switch read below is null-checked, so a missing conversion config only skips
            // the optional conversions.
            SectionConvertConfig p_Config = XcFrameworkConfigFactory.Instance.GetConfig<SectionConvertConfig>();

            // Only frame sections get normalized and converted, and the result may be a different
            // object from sect.
            SectionFrame p_SectionFrame = p_obj as SectionFrame;
            if (p_SectionFrame != null)
                p_obj = p_Factory.GetSectionBase(p_SectionFrame, p_Config);
            p_obj = p_Factory.SetSect(p_obj, p_Config);


            strName = p_Factory.GetName(p_obj, SectionNameConfig.Instance);

            if (strName == null)
                strName = SectionBase.UNKONW;

            return strName;
        }
        /// <summary>
        /// Rewrites Section on the passed frame itself: spaces become x ("H 300 150" becomes
        /// "Hx300x150"), then the text strategy is applied. Steel converters are tried first, then
        /// concrete. A known steel or concrete section is renamed only when IsReplaceNameForSection
        /// is on. Any other section goes to the general converter when either switch is on, and
        /// that converter may return a new object.
        /// </summary>
        private SectionBase GetSectionBase(SectionFrame p_obj, SectionConvertConfig p_Config)
        {
            if (p_obj.Section.Contains(" "))
            {
                p_obj.Section = p_obj.Section.Replace(" ", "x");
            }

            p_obj.Section = ModelSectionNameModify(p_obj);

            if (SteelSectionConverter.Exist(p_obj))
            {
                if (p_Config != null && p_Config.IsReplaceNameForSection)
                {
                    p_obj.Section = SteelSectionConverter.GetName(p_obj);
                }
            }
            else
            {
                if (ConcreteSectionConverter.Exist(p_obj))
                {
                    if (p_Config != null && p_Config.IsReplaceNameForSection)
                    {
                        p_obj.Section = ConcreteSectionConverter.GetName(p_obj);
                    }
                }
                else
                {
                    if (p_Config != null && (p_Config.IsReplaceNameForSection || p_Config.IsSectionTypeConvert))
                    {
                        SydeTro.Section.SectionBase p_SectionBase = XcKnowledgeBase.Utils.SectionConverter.Convert(p_obj,
                                     p_Config.IsReplaceNameForSection, p_Config.IsSectionTypeConvert);
                        return p_SectionBase;
                    }
                }
            }
            return p_obj;

        }
        /// <summary>
        /// With FrameToWB on, a SectionWelding is replaced by a new SectionWB that carries the same
        /// type, accuracy, flange sizes and web sizes. Any other section, or a run with the switch
        /// off, returns the input unchanged.
        /// </summary>
        private SectionBase SetSect(SectionBase p_obj, SectionConvertConfig p_Config)
        {
            if (p_Config != null && p_Config.FrameToWB)
            {
                #region  如果转换类型为组合截面
                if (p_obj is SydeTro.Section.SectionWelding)
                {
                    SydeTro.Section.SectionWelding p_SectionWelding = (SydeTro.Section.SectionWelding)p_obj;

                    SydeTro.Section.SectionWB p_SectionWB = new SydeTro.Section.SectionWB();
                    p_SectionWB.Type = p_SectionWelding.Type;
                    p_SectionWB.DecimalAccuracy = p_SectionWelding.DecimalAccuracy;
                    p_SectionWB.Top1Width = p_SectionWelding.Top1Width;
                    p_SectionWB.Top2Width = p_SectionWelding.Top2Width;
                    p_SectionWB.Top1Thick = p_SectionWelding.Top1Thick;
                    p_SectionWB.Top2Thick = p_SectionWelding.Top2Thick;
                    p_SectionWB.BotWidth = p_SectionWelding.BotWidth;
                    p_SectionWB.BotThick = p_SectionWelding.BotThick;
                    p_SectionWB.WebHeight = p_SectionWelding.WebHeight;
                    p_SectionWB.WebThick = p_SectionWelding.WebThick;
                    p_obj = p_SectionWB;
                }
                #endregion
            }
            return p_obj;
        }

        /// <summary>
        /// Walks the types in config order. Unlike SectionNameConfig.Find, a type that matches by
        /// name but yields no param does not end the search, so a later type listing the same name
        /// can still supply the name.
        /// </summary>
        private string GetName(SectionBase p_obj, SectionNameConfig config)
        {
            foreach (var item in config.SectionTypes)
            {
                if (item.Contain(p_obj.GetType().ToString()))
                {
                    SectionNameParam p_SectionNameParam = item.Find(p_obj);
                    if (p_SectionNameParam != null)
                    {
                        return p_SectionNameParam.GetName();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 修改构件截面名
        /// </summary>
        /// <param name="p_SectionBase"></param>
        /// <returns></returns>
        protected string ModelSectionNameModify(SectionBase p_SectionBase)
        {
            //截面建模数据修改
            SectionFrame p_Section = p_SectionBase as SectionFrame;
            // Non-frame sections keep their Section text unchanged; frame sections return the
            // Section of the object the text strategy hands back.
            if (p_Section != null)
            {
                p_Section = new StrategySectionForTxt().ModifySection(p_Section) as SectionFrame;

                return p_Section.Section;
            }
            return p_SectionBase.Section;
        }
    }
}
