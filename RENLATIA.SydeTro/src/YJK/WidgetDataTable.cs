/*
 * Keeps, for each wrapper class name, a table from field name to that field's byte offset, and
 * hands a table out by type. Of starts at the given type and climbs its base types, so a derived
 * wrapper uses the offsets of the nearest listed ancestor until it gets its own entry. Matching
 * uses the simple class name without its namespace, so two classes with the same name share a
 * table. The tables are built once, when the class is first used, and a lookup returns the stored
 * dictionary itself rather than a copy.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Where a named field of a record sits: Origin is its byte offset from the record's start.
    /// </summary>
    class WidgetData
    {
        /// <summary>
        /// Origin has only a getter, so an entry's offset cannot change once the tables are built,
        /// even though every caller of Of shares the same WidgetData objects.
        /// </summary>
        public int Origin { get; }

        public WidgetData(int origin)
        {
            Origin = origin;
        }
    }

    /// <summary>
    /// The field offsets of the wrappers that read their fields by name, as their field comments
    /// give them, by the wrapper's class name. A wrapper without its own table uses the table of
    /// the nearest base that has one.
    /// </summary>
    static class WidgetDataTable
    {
        /// <summary>
        /// The outer key is the wrapper's simple class name and the inner key is the field name.
        /// Order inside a table carries no meaning: in 四H钢组合SectionWrapper, 截面分类 at 48 is listed
        /// after 支管1截面宽 at 56. Offsets there step by 4 from 48 to 88, then by 8 to 96 and 104. The
        /// same field name can sit at different offsets in different tables, for example 直径 at 48
        /// for 圆形PanelHoleWrapper and at 44 for 圆形SectionWrapper. A repeated outer or inner key
        /// would make the type initializer throw, because the collection initializer calls Add.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, WidgetData>> s_tables = new Dictionary<string, Dictionary<string, WidgetData>>
        {
            {
                "四H钢组合SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "支柱数", new WidgetData(52) },
                    { "支管1截面宽", new WidgetData(56) },
                    { "截面分类", new WidgetData(48) },
                    { "支管1截面高", new WidgetData(60) },
                    { "支管2截面宽", new WidgetData(64) },
                    { "支管2截面高", new WidgetData(68) },
                    { "支管1腹板厚", new WidgetData(72) },
                    { "支管1翼缘厚", new WidgetData(76) },
                    { "支管2腹板厚", new WidgetData(80) },
                    { "支管2翼缘厚", new WidgetData(84) },
                    { "组合截面高", new WidgetData(88) },
                    { "组合截面宽", new WidgetData(96) },
                    { "U3", new WidgetData(104) },
                }
            },
            {
                "均布BeamWallLoadWrapper", new Dictionary<string, WidgetData>
                {
                    { "值q", new WidgetData(44) },
                }
            },
            {
                "垂直ColumnLoadWrapper", new Dictionary<string, WidgetData>
                {
                    { "集中荷载", new WidgetData(46) },
                    { "距柱底高度", new WidgetData(54) },
                    { "偏心", new WidgetData(62) },
                }
            },
            {
                "圆形PanelHoleWrapper", new Dictionary<string, WidgetData>
                {
                    { "直径", new WidgetData(48) },
                }
            },
            {
                "圆管SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "内径", new WidgetData(48) },
                    { "外径", new WidgetData(52) },
                }
            },
            {
                "圆形SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "直径", new WidgetData(44) },
                }
            },
            {
                "右均布BeamWallLoadWrapper", new Dictionary<string, WidgetData>
                {
                    { "值q", new WidgetData(44) },
                    { "参数X", new WidgetData(52) },
                }
            },
            {
                "变截面ColumnWrapper", new Dictionary<string, WidgetData>
                {
                    { "Num2", new WidgetData(3058) },
                    { "Unknow1", new WidgetData(3066) },
                    { "Unknow2", new WidgetData(3070) },
                    { "Unknow3", new WidgetData(3074) },
                    { "Unknow4", new WidgetData(3082) },
                    { "NodeCount", new WidgetData(3090) },
                    { "Node_X", new WidgetData(3578) },
                    { "Node_Y", new WidgetData(3586) },
                    { "Unknow5", new WidgetData(3594) },
                    { "Origin_X", new WidgetData(3602) },
                    { "Origin_Y", new WidgetData(3610) },
                    { "Unknow6", new WidgetData(3618) },
                    { "Unknow7", new WidgetData(3626) },
                    { "Unknow8", new WidgetData(3630) },
                }
            },
            {
                "四角钢SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "SteelType1", new WidgetData(44) },
                    { "SteelType2", new WidgetData(48) },
                    { "钢板宽", new WidgetData(52) },
                    { "组合截面高", new WidgetData(56) },
                    { "钢板厚", new WidgetData(60) },
                }
            },
            {
                "均布扭矩BeamWallLoadWrapper", new Dictionary<string, WidgetData>
                {
                    { "值q", new WidgetData(44) },
                }
            },
            {
                "墙面外梯形BeamWallLoadWrapper", new Dictionary<string, WidgetData>
                {
                    { "值q", new WidgetData(44) },
                    { "值q1", new WidgetData(52) },
                    { "参数X", new WidgetData(60) },
                    { "参数X1", new WidgetData(68) },
                }
            },
            {
                "圆形柱内圆钢管SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "截面直径", new WidgetData(44) },
                    { "钢管外径", new WidgetData(48) },
                    { "钢管内径", new WidgetData(52) },
                }
            },
            {
                "圆形柱内十字工SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "直径", new WidgetData(44) },
                    { "纵向工形腹板厚度", new WidgetData(48) },
                    { "纵向工形翼缘厚度", new WidgetData(52) },
                    { "纵向工形截面总高", new WidgetData(56) },
                    { "纵向工形翼缘宽度", new WidgetData(60) },
                    { "横向工形腹板厚度", new WidgetData(64) },
                    { "横向工形翼缘厚度", new WidgetData(68) },
                    { "横向工形截面总高", new WidgetData(72) },
                    { "横向工形截面宽度", new WidgetData(76) },
                }
            },
            {
                "圆形柱内工字型钢SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "圆形直径", new WidgetData(44) },
                    { "腹板厚度", new WidgetData(48) },
                    { "高度", new WidgetData(52) },
                    { "翼缘宽度", new WidgetData(56) },
                    { "翼缘厚度", new WidgetData(60) },
                }
            },
            {
                "双角钢与组合工形SectionWrapper", new Dictionary<string, WidgetData>
                {
                    { "SteelType1", new WidgetData(48) },
                    { "Width", new WidgetData(52) },
                    { "Height", new WidgetData(56) },
                    { "钢板宽", new WidgetData(44) },
                    { "截面高", new WidgetData(60) },
                    { "钢板厚", new WidgetData(64) },
                    { "截面翼缘厚", new WidgetData(72) },
                    { "工形腹板厚", new WidgetData(76) },
                    { "工形翼缘厚", new WidgetData(80) },
                }
            },
        };

        /// <summary>
        /// The field table of the given wrapper type; an empty table when it has none.
        /// </summary>
        public static Dictionary<string, WidgetData> Of(Type type)
        {
            // The loop ends after System.Object, whose BaseType is null, and it does not run at
            // all for a null type. For example, a class derived from 圆管SectionWrapper that has no
            // entry of its own gets 内径 at 48 and 外径 at 52.
            for (Type t = type; t != null; t = t.BaseType)
            {
                // The key comparison is ordinal and case-sensitive. A generic type's Name carries
                // a backtick and its arity, so it can only match through a non-generic base.
                if (s_tables.TryGetValue(t.Name, out Dictionary<string, WidgetData> table))
                    return table;
            }
            // A new empty dictionary is built on each call, so every field-name lookup in it
            // fails. Adding to it does not affect later calls, unlike adding to one of the stored
            // tables returned above.
            return new Dictionary<string, WidgetData>();
        }
    }
}
