/*
 * Groups an analysis model by layer: the layers, the standard layers and four section lists for
 * beams, columns, braces and walls, each collection created on first read. The constructor hooks
 * Layers so that each change re-sorts the layers by Elevation, then Height. It also hooks
 * StdLayers so that every standard layer added gets this document as its Owner. Sections merges
 * the four section lists into a new collection keyed by section name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    public class AnalysisDocumentWithLayer
    {
        private ControledObservableCollection<AnLayer> _Layers;
        private ControledObservableCollection<AnStdLayer> _StdLayers;
        private ControledObservableCollection<AnSection> _ColumnSections;
        private ControledObservableCollection<AnSection> _BeamSections;

        private ControledObservableCollection<AnSection> _BraceSections;
        private ControledObservableCollection<AnSection> _WallSections;

        public ControledObservableCollection<AnLayer> Layers
        {
            get
            {
                if (_Layers == null)
                {
                    _Layers = new ControledObservableCollection<AnLayer>();
                }

                return _Layers;
            }
        }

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

        public ControledObservableCollection<AnSection> BeamSections
        {
            get
            {
                if (_BeamSections == null)
                {
                    _BeamSections = new ControledObservableCollection<AnSection>();
                }
                return _BeamSections;
            }
        }

        public ControledObservableCollection<AnSection> ColumnSections
        {
            get
            {
                if (_ColumnSections == null)
                {
                    _ColumnSections = new ControledObservableCollection<AnSection>();
                }
                return _ColumnSections;
            }
        }

        public ControledObservableCollection<AnSection> BraceSections
        {
            get
            {
                if (_BraceSections == null)
                {
                    _BraceSections = new ControledObservableCollection<AnSection>();
                }
                return _BraceSections;
            }
        }

        public ControledObservableCollection<AnSection> WallSections
        {
            get
            {
                if (_WallSections == null)
                {
                    _WallSections = new ControledObservableCollection<AnSection>();
                }
                return _WallSections;
            }
        }

        /// <summary>
        /// Built anew on each read; adding to or removing from the returned collection does not
        /// change which sections the four lists hold.
        /// </summary>
        public ControledObservableCollection<AnSection> Sections
        {
            get
            {
                var allSections = BeamSections.GetRange(0, BeamSections.Count);
                allSections.AddRange(ColumnSections);
                allSections.AddRange(BraceSections);
                allSections.AddRange(WallSections);
                // Keeps one entry per Section.Name, and a later list overwrites an earlier one. On
                // a repeated name, the wall entry beats the brace entry, the brace entry beats the
                // column entry, and the column entry beats the beam entry. A null Section throws
                // NullReferenceException, and a null name throws ArgumentNullException.
                var dic = new Dictionary<string, AnSection>();
                foreach (AnSection obj in allSections)
                {
                    dic[obj.Section.Name] = obj;
                }
                allSections.Clear();
                foreach (var obj in dic)
                {
                    allSections.Add(obj.Value);
                }
                var ret = new ControledObservableCollection<AnSection>();
                ret.AddRange(allSections);
                return ret;
            }
        }
        /// <summary>
        /// Handler for StdLayers.ItemAdded: only the added layer is used; it is pointed back at
        /// this document, and true is returned.
        /// </summary>
        private bool SetOwner(IList<AnStdLayer> p_obj, AnStdLayer p_objAnStdLayer, int p_int)
        {
            p_objAnStdLayer.Owner = this;
            return true;
        }

        public AnalysisDocumentWithLayer()
        {
            Layers.ItemChanged += (s, e) =>
            {
                // Remembers each layer's position before sorting; after the sort each Id is set
                // back to that earlier position, not the new one. Layers added at elevations 6, 0
                // and 3 sort to 0, 3, 6 with Ids 1, 2, 0.
                Dictionary<AnLayer, int> dic = new Dictionary<AnLayer, int>();
                int i = 0;
                foreach (var obj in (List<AnLayer>)s)
                {
                    dic[obj] = i;
                    ++i;
                }

                var lst = (List<AnLayer>)s;
                // Returns -1 when p is lower, or at the same Elevation with a smaller Height, and
                // 1 otherwise, including when Elevation and Height are both equal.
                lst.Sort((p, p_obj) =>
                {
                    if (p.Elevation < p_obj.Elevation)
                    {
                        return -1;
                    }
                    if (p.Elevation == p_obj.Elevation &&
                       p.Height < p_obj.Height)
                    {
                        return -1;
                    }
                    return 1;
                });
                foreach (var obj in lst)
                {
                    obj.Id = dic[obj];
                }
            };
            // Every standard layer added to StdLayers gets this document as its Owner through
            // SetOwner.
            StdLayers.ItemAdded += SetOwner;
        }
    }
}
