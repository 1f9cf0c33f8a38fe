/*
 * Pairs a current string Value with the string Items offered for it. XcUIBaseElem uses it for
 * Category, Conc and Seismic, and XcUIBaseColumn uses it for ColumnType, SectionEdit and JoinBar.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     下拉选项值
    /// </summary>
    public class XcListViewValue
    {
        public XcListViewValue()
        {
            throw new ApplicationException();
        }

        public XcListViewValue(string value, IEnumerable<string> items)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     当前值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        ///     可选项
        /// </summary>
        public IEnumerable<string> Items { get; set; }
    }
}
