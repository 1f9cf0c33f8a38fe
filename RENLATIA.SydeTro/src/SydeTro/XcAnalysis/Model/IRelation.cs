/*
 * Groups observable collections of point, line and Ulines relations plus analysis model objects,
 * with Create making a PointRelation for a given GePoint3d.
 */
namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    using System.Xml.Serialization;
    using RENLATIA.SydeTro.XcAttributes;
    using RENLATIA.SydeTro.Utils;
    using RENLATIA.XcGeometry;

    public interface IRelation
    {
        ControledObservableCollection<PointRelation> Points { get; }

        ControledObservableCollection<LineRelation> Lines { get; }

        ControledObservableCollection<ULineRelation> Ulines { get; }

        ControledObservableCollection<AnModelObject> ModelObjects { get; }

        PointRelation Create(GePoint3d point);
    }
}
