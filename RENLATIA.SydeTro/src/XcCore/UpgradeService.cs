/*
 * Brings an XML document read from a stream up to the 2.0 layout when the Version element under
 * its root reads below 2.0; otherwise the input stream is rewound and handed back. Upgrade loads
 * the document and asks GetVersion, which uses GetVersionNode, whether conversion is needed.
 * ConvertForm10To20 then walks a snapshot of the root's elements. Designer elements are rebuilt as
 * CDesigner through CreateElementFrom. Component elements are split by ModifyComponent into node
 * elements, each followed by a generated CSection, which are appended to the root. The converted
 * document is saved to a fresh MemoryStream.
 */
using PvLogiciels.dotNetProtector.Runtime;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace RENLATIA.XcCore
{
    class UpgradeService
    {
        /// <summary>
        /// 升级文档
        /// </summary>
        /// <param name="stream">需要升级的文档的字节流</param>
        /// <returns>升级后的文档字节流</returns>
        [Protect(ProtectMark.VMOpt)]
        public System.IO.Stream Upgrade(System.IO.Stream stream)
        {
            // A null stream gives null back before any parsing is tried.
            if (stream == null) return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement itemEle = doc.DocumentElement;
            double version = GetVersion(itemEle);
            if (version >= 2.0)
            {
                // Load has read the stream to its end, so it is rewound for the caller; this needs
                // a seekable stream.
                stream.Position = 0;
                return stream;
            }
            // Conversion changes doc in place; the input stream is left unchanged from here on.
            ConvertForm10To20(doc);
            MemoryStream retStream = new MemoryStream();
            doc.Save(retStream);
            // The new stream is rewound so the caller reads from its first byte.
            retStream.Position = 0;
            return retStream;
        }

        /// <summary>
        /// 获取XApp文档升级前的版本
        /// </summary>
        /// <param name="rootEle"> </param>
        /// <returns>升级前的版本</returns>
        [Protect(ProtectMark.VMOpt)]
        private double GetVersion(XmlElement rootEle)
        {
            XmlElement node = GetVersionNode(rootEle);
            // A root with no Version element counts as version 0 and is therefore converted.
            if (node == null) return 0;
            double ret = 1.0;
            // Parsing uses the invariant culture, so a text like "1.5" reads the same under any
            // current culture.
            double.TryParse(node.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out ret);
            // On failure TryParse writes 0 into ret, so the 1.0 set above never survives;
            // unreadable text also leads to conversion.
            return ret;
        }

        /// <summary>
        /// Looks only at direct children of the root and returns the first element named exactly
        /// "Version", compared case-sensitively.
        /// </summary>
        private XmlElement GetVersionNode(XmlElement rootEle)
        {
            var children = rootEle.ChildNodes;
            foreach (var child in children)
            {
                if (!(child is XmlElement ele)) continue;
                if (ele.Name == "Version") return ele;
            }
            return null;
        }

        /// <summary>
        /// 将1.0格式的文档升级到2.0的格式
        /// </summary>
        /// <param name="doc">需要升级的文档</param>
        [Protect(ProtectMark.VMOpt)]
        private void ConvertForm10To20(XmlDocument doc)
        {
            // The list is a snapshot, so removing and appending root children inside the loop does
            // not disturb iteration, and appended elements are not visited.
            var children = GetObjects(doc.DocumentElement);
            foreach (var child in children)
            {
                // Upper-casing makes the match case-insensitive, so "Designer" and "designer" are
                // treated alike.
                string objName = child.Name.ToUpper();
                if (objName == "DESIGNER")
                {
                    XmlElement designerNode = CreateElementFrom(child, "CDesigner");
                    doc.DocumentElement.AppendChild(designerNode);
                }
                else if (objName == "COMPONENT")
                {
                    XmlElement comNode = CreateElementFrom(child, "CCOMPONENT");
                    // Only the elements in the returned list are added to the root.
                    var comObjs = ModifyComponent(comNode);
                    foreach (var obj in comObjs) doc.DocumentElement.AppendChild(obj);
                }
                // Every element in the snapshot is removed from the root after its branch runs,
                // whatever its name.
                doc.DocumentElement.RemoveChild(child);
            }
        }

        private List<XmlElement> GetObjects(XmlElement owner)
        {
            var ret = new List<XmlElement>();
            foreach (var child in owner.ChildNodes)
            {
                if (child is XmlElement ele) ret.Add(ele);
            }
            return ret;

        }

        /// <summary>
        /// Moves, rather than copies, the element children of ele into a new element named strName
        /// in the same document.
        /// </summary>
        private XmlElement CreateElementFrom(XmlElement ele, string strName)
        {
            XmlDocument doc = ele.OwnerDocument;
            XmlElement retEle = doc.CreateElement(strName);
            // Cast requires every child node to be an element; a text or comment child makes it
            // throw InvalidCastException. ToList lets children be removed while looping.
            var childEles = ele.ChildNodes.Cast<XmlElement>().ToList();
            foreach (var child in childEles)
            {
                if (child is XmlElement subEle)
                {
                    ele.RemoveChild(subEle);
                    retEle.AppendChild(subEle);
                }
            }
            return retEle;
        }

        /// <summary>
        /// 构建构件
        /// </summary>
        /// <param name="component"></param>
        [Protect(ProtectMark.VMOpt)]
        private List<XmlElement> ModifyComponent(XmlElement component)
        {
            // Each node element is followed in this list by the CSection built from it, and every
            // added element has been taken out of component.
            var ret = new List<XmlElement>();
            int npNodeCount = 0, nmtNodeCount = 0;

            var listChildren = component.ChildNodes.Cast<XmlElement>().ToList();
            foreach (XmlElement child in listChildren)
            {
                string childName = child.Name;
                if (childName == "CNodePosition")
                {
                    // The Section attribute must already exist; indexing a missing attribute
                    // returns null and the assignment throws.
                    child.Attributes["Section"].Value = "false";

                    string oldStr = "CNodePosition" + npNodeCount;
                    // The counter is read before it is incremented, so the first node keeps its
                    // Name and the second becomes "CNodePosition1".
                    if (npNodeCount != 0) child.SetAttribute("Name", oldStr);

                    component.RemoveChild(child);
                    ret.Add(child);

                    #region 构建主节点上的断面

                    ++npNodeCount;

                    XmlElement comSection = component.OwnerDocument.CreateElement("CSection");
                    string strName = "CSection";
                    // The increment comes first, so sections are named "CSection", "CSection2",
                    // "CSection3" for the first, second and third node.
                    if (npNodeCount != 1) strName = strName + npNodeCount;
                    comSection.SetAttribute("Name", strName);

                    XmlElement node = child.FindChild("CPoint");
                    var points = node.FindChild("Points");
                    // Value copies the text of the first child of CPoint/Points; if that child is
                    // not a text node, the cast gives null and the next line throws.
                    XmlText pointText = points.ChildNodes[0] as XmlText;
                    XmlElement valueEle = comSection.OwnerDocument.CreateElement("Value");
                    valueEle.InnerText = pointText.InnerText;
                    comSection.AppendChild(valueEle);

                    XmlElement referEle = child.FindChild("CReferPoint");
                    XmlElement pointEle = referEle.FindChild("Origin");
                    XmlText refPtText = pointEle.ChildNodes[0] as XmlText;
                    XmlElement refValueEle = comSection.OwnerDocument.CreateElement("ReferPoint");
                    refValueEle.InnerText = refPtText.InnerText;
                    comSection.AppendChild(refValueEle);

                    // 偏移位置暂时默认未0
                    XmlElement offsetEle = comSection.OwnerDocument.CreateElement("OffsetLocation");
                    // OffsetLocation is always written as "0".
                    offsetEle.InnerText = "0";
                    comSection.AppendChild(offsetEle);

                    ret.Add(comSection);
                    #endregion
                }
                else if (childName == "CNodeMaintain")
                {
                    // The outer element is flagged "true", and each element under
                    // CNodeMaintain/AllCNodeMaintain becomes its own entry in the result.
                    child.Attributes["Section"].Value = "true";

                    var allEles = child.FindChild("CNodeMaintain").FindChild("AllCNodeMaintain");
                    // With no inner elements, the outer element stays in component untouched.
                    if (allEles == null || allEles.ChildNodes.Count == 0) continue;

                    List<XmlElement> lsSubEles = allEles.ChildNodes.Cast<XmlElement>().ToList();
                    foreach (var ele in lsSubEles)
                    {
                        if (ele == null) continue;
                        var oldStr = "CNodeMaintain" + nmtNodeCount;
                        // The Name is set on the inner element, and only once the count is
                        // past 0.
                        if (nmtNodeCount != 0) ele.SetAttribute("Name", oldStr);
                        // The outer element is removed on the first pass only; the parent check
                        // keeps later passes from removing it a second time.
                        if (child.ParentNode == component) component.RemoveChild(child);
                        if (!(ele is XmlElement eleNode)) continue;
                        eleNode.Attributes["Section"].Value = "false";
                        ret.Add(eleNode);

                        #region 构建维护体上的断面

                        // This counter is separate from npNodeCount, so maintenance sections
                        // restart at "CSection" and can share names with the position sections.
                        ++nmtNodeCount;

                        // 节点结构体数据构建
                        XmlElement comSection = component.OwnerDocument.CreateElement("CSection");
                        string strName = "CSection";
                        if (nmtNodeCount != 1) strName = strName + nmtNodeCount;
                        comSection.SetAttribute("Name", strName);

                        XmlElement node = eleNode.FindChild("CPoint");
                        var points = node.FindChild("Points");

                        XmlText pointText = points.ChildNodes[0] as XmlText;
                        XmlElement valueEle = comSection.OwnerDocument.CreateElement("Value");
                        valueEle.InnerText = pointText.InnerText;
                        comSection.AppendChild(valueEle);

                        XmlElement referEle = eleNode.FindChild("CReferPoint");
                        XmlElement pointEle = referEle.FindChild("Origin");
                        XmlText refPtText = pointEle.ChildNodes[0] as XmlText;
                        XmlElement refValueEle = comSection.OwnerDocument.CreateElement("ReferPoint");
                        refValueEle.InnerText = refPtText.InnerText;
                        comSection.AppendChild(refValueEle);

                        // 偏移位置暂时默认未0
                        XmlElement offsetEle = comSection.OwnerDocument.CreateElement("OffsetLocation");
                        offsetEle.InnerText = "0";
                        comSection.AppendChild(offsetEle);
                        ret.Add(comSection);
                        #endregion
                    }
                }
            }
            // Applies when there are fewer than two position nodes but more than one node overall.
            // For example, 1 position node and 1 maintenance node give 1 < 2 and 2 > 1, so the
            // check runs.
            if (npNodeCount < 2 && nmtNodeCount + npNodeCount > 1)
            {
                var listAllChildren = component.ChildNodes.Cast<XmlElement>().ToList();
                bool bFind = false;
                foreach (var subEle in listAllChildren)
                {
                    // Only direct children of component named "Section" that still remain are
                    // searched for a Volume child.
                    if (subEle.Name != "Section") continue;
                    XmlElement hasVol = subEle.FindChild("Volume");
                    if (hasVol != null)
                    {
                        bFind = true;
                        break;
                    }
                }
                // The dialog is modal and blocks until dismissed; the method still returns the
                // list afterwards.
                if (!bFind) MessageBox.Show(@"出现异常，构件不止一个断面但是没有截面尺寸");
            }
            return ret;
        }
    }
}
