/*
 * Event data that pairs a selection of STModelObject items with an optional source string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro;

namespace RENLATIA.XcFramework.Application
{
    public class SelectionChangedEventArgs : EventArgs
    {
        private string _Source;
        public string Source => _Source;

        private List<STModelObject> lstModel;
        public IList<STModelObject> Selection => lstModel;

        public SelectionChangedEventArgs(IEnumerable<STModelObject> selection, string source = null)
        {
            _Source = source;

            // The selection is copied into a new list that skips null entries, so {a, null, b}
            // becomes [a, b]; a null sequence makes the query throw.
            lstModel = (from model in selection
                where model != null
                select model).ToList();
        }
    }
}
