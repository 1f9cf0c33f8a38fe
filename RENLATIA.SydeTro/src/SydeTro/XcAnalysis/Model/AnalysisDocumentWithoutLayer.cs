/*
 * Analysis document that keeps standard layers and one flat section list instead of storeys. Its
 * constructor hooks StdLayers so that each change re-sorts the layers by the z of their first
 * point, and each Id is then set back to the layer's position before sorting.
 */
using System;
using System.Collections.Generic;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnalysisDocumentWithoutLayer:AnalysisDocument
    {
        private ControledObservableCollection<AnSection> _Sections;
        private ControledObservableCollection<AnStdLayer> _StdLayers;

        public ControledObservableCollection<AnStdLayer> StdLayers
        {
            get
            {
                if (_StdLayers == null)
                {
                    _StdLayers = new ControledObservableCollection<AnStdLayer>();
                }
                return _StdLayers;
            }
        }

        public override ControledObservableCollection<AnSection> Sections
        {
            get
            {
                // The list starts with one AnSection of Id 0 whose Section is null.
                if (_Sections == null)
                {
                    _Sections = new ControledObservableCollection<AnSection>();
                    _Sections.Add(new AnSection { Id = 0 });
                }
                return _Sections;
            }
        }
        /// <summary>
        /// Runs the base check but does not use its result: the model's Id is set to nIndex and
        /// true is returned.
        /// </summary>
        protected override bool AddModel(IList<AnModelObject> models, AnModelObject model, int nIndex)
        {
            base.AddModel(models, model, nIndex);
            model.Id = nIndex;
            return true;
        }

        public AnalysisDocumentWithoutLayer()
        {
            StdLayers.ItemChanged += (s, e) =>
            {
                Dictionary<AnStdLayer, int> dic = new Dictionary<AnStdLayer, int>();
                int i = 0;
                foreach (var obj in (List<AnStdLayer>)s)
                {
                    dic[obj] = i;
                    ++i;
                }

                var lst = (List<AnStdLayer>)s;
                lst.Sort((p, p_obj) =>
                {
                    // Only each layer's first point is compared, and layers with equal z return 1.
                    if (p.Points[0].Point.z < p_obj.Points[0].Point.z)
                    {
                        return -1;
                    }
                    return 1;
                });
                foreach (var obj in (List<AnStdLayer>)s)
                {
                    obj.Id = dic[obj];
                }
            };
        }
    }
}
