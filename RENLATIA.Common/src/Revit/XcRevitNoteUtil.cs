/*
 * Finds or creates Revit annotation pieces (line styles under Lines, text note types, detail
 * lines, text notes) and reads rebar mark groups back. CreateDetailLine calls GetLineStyle, which
 * reuses a style by exact name or creates it through CreateLineStyle, then assigns the style to a
 * new detail curve. The group readers act on groups whose type name is "钢筋标注", or contains it for
 * the last reader, and return null rather than an empty result. Methods that create elements
 * change the document, so they need an open transaction.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Common.Revit
{
    public  class XcRevitNoteUtil
    {

        /// <summary>
        /// Searches styles, or every GraphicsStyle in the document when styles is null, for one
        /// whose category name equals lineStyleName exactly. c and lineWeight are used only when a
        /// new style has to be created; an existing style is returned unchanged.
        /// </summary>
        public static Element GetLineStyle(Document doc,string lineStyleName, List<ElementId> styles, Color c = null, int lineWeight = 1)
        {
            var strName = lineStyleName;
            var styleIds = styles ?? new FilteredElementCollector(doc).OfClass(typeof(GraphicsStyle)).ToElementIds().ToList();
            Element element = styleIds.Select(doc.GetElement).FirstOrDefault(m => m!=null && (m as GraphicsStyle).GraphicsStyleCategory.Name == strName);
            if (element == null)
            {
                element = CreateLineStyle(doc,lineStyleName, c, lineWeight);
            }
            return element;
        }

        /// <summary>
        /// Adds a subcategory under Lines. NewSubcategory throws if the name is
        /// already in use.
        /// </summary>
        public static Element CreateLineStyle(Document doc,string p_strName, Color c, int lineWeight = 1)
        {
            Category category = doc.Settings.Categories.NewSubcategory(doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines), p_strName);
            if (c != null)
            {
                category.LineColor = c;
            }
            // The weight and the returned style both use the projection type; cut settings are not
            // touched.
            category.SetLineWeight(lineWeight, GraphicsStyleType.Projection);
            return category.GetGraphicsStyle(GraphicsStyleType.Projection);
        }
   

        public static TextNote CreateTextNote(Document doc, ElementId viewId, XYZ center, string text, ElementId typeId)
        {
            TextNoteOptions options = new TextNoteOptions();
            options.HorizontalAlignment = HorizontalTextAlignment.Left;
            options.TypeId = typeId;
            return TextNote.Create(doc, viewId, center, text, options);
        }
        /// <summary>
        /// Returns the first TextNoteType whose name equals strTypeName. Only when none matches
        /// does it take the first whose name contains strTypeName, otherwise it returns null.
        /// Collector order decides which of several partial matches is picked.
        /// </summary>
        public static Element GetTxtNote(Document doc, string strTypeName)
        {
            return (from o in new FilteredElementCollector(doc).OfClass(typeof(TextNoteType))
                                            where o.Name == strTypeName
                                            select o into m
                                            select doc.GetElement(m.Id)).FirstOrDefault<Element>() ?? (from o in new FilteredElementCollector(doc).OfClass(typeof(TextNoteType))
                                                                                                        where o.Name.Contains(strTypeName)
                                                                                                        select o into m
                                                                                                        select doc.GetElement(m.Id)).FirstOrDefault<Element>();
        }


        /// <summary>
        /// Passes a null style list, so each call scans all graphics styles and may add a new Lines
        /// subcategory before the curve is drawn in viewPlan.
        /// </summary>
        public static ElementId CreateDetailLine(Document doc, string name, Line noteLine, View viewPlan, Color color, int lineWeight = 1)
        {
            var lineStyleByName = GetLineStyle(doc, name, null, color, lineWeight);
            var detailCurve = doc.Create.NewDetailCurve(viewPlan, noteLine);

            detailCurve.LineStyle = lineStyleByName;
            return detailCurve.Id;
        }

        /// <summary>
        /// Takes the note type element and sets Rotation to angle after the note is created.
        /// </summary>
        public static ElementId CreateTextNote(Document doc, XYZ location, View viewPlan, Element noteType,
            string data, double angle)


        {
            var textNote = TextNote.Create(doc, viewPlan.Id, location, data, noteType.Id);
            textNote.Rotation = angle;
            return textNote.Id;
        }

        /// <summary>
        /// Returns the first member curve whose geometry is a Line, in GetMemberIds order, from a
        /// group whose type name is exactly "钢筋标注". Any other group, or a group with no line, gives
        /// null.
        /// </summary>
        public static Line GetFloorRebarMarkLine(Group group)
        {
            if (group.GroupType.Name == "钢筋标注")
            {

                foreach (ElementId memberId in group.GetMemberIds())
                {
                    Element element = group.Document.GetElement(memberId);
                    if (element is CurveElement)
                    {
                        var curveElement = element as CurveElement;
                        if (curveElement.GeometryCurve is Line)
                        {
                            return curveElement.GeometryCurve as Line;

                        }
                    }

                }
            }
            return null;
        }

        public static Line GetFloorRebarRangeLine(Group group)
        {
            if (group.GroupType.Name == "钢筋标注")
            {

                foreach (ElementId memberId in group.GetMemberIds())
                {
                    Element element = group.Document.GetElement(memberId);
                    if (element is CurveElement)
                    {
                        var curveElement = element as CurveElement;
                        if (curveElement.GeometryCurve is Line)
                        {
                            // Unlike GetFloorRebarMarkLine, this takes only a line whose style
                            // name contains "2.5".
                            if (curveElement.LineStyle.Name.Contains("2.5"))
                            {
                                return curveElement.GeometryCurve as Line;
                            }

                        }
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Collects the text of every text note in the group. The list is returned only when it has
        /// at least one entry, so callers get null, never an empty list.
        /// </summary>
        public static List<string> GetFloorRebarMarkTexts(Group group)
        {
            if (group.GroupType.Name == "钢筋标注")
            {
                List<string> list = new List<string>();
                foreach (ElementId memberId in group.GetMemberIds())
                {
                    Element element = group.Document.GetElement(memberId);
                    if (element is TextNote)
                    {
                        var textNote = element as TextNote;
                        list.Add(textNote.Text);
                    }
                }
                if (list.Any())
                {
                    return list;
                }
            }
            return null;

        }
        public static Dictionary<XYZ, string> GetFloorRebarMarkTextAndLocation(Group group)
        {
            // Any type name containing "钢筋标注" is accepted here, unlike the exact match in the
            // other readers.
            if (!group.GroupType.Name.Contains("钢筋标注"))
            {
                return null;
            }

            var keyValuePairs = new Dictionary<XYZ, string>();
            foreach (var memberId in group.GetMemberIds())
            {
                var element = @group.Document.GetElement(memberId);
                if (!(element is TextNote)) continue;
                var textNote = element as TextNote;
                // Each note is keyed by its Coord; Dictionary.Add throws if an equal key is
                // already present.
                keyValuePairs.Add(textNote.Coord, textNote.Text);

            }

            return keyValuePairs.Count > 0
                ? keyValuePairs
                : null;

        }

    }

}
