/*
 * Pairs a host id with a relation id under value equality, so equal pairs match in hash sets and
 * dictionaries.
 */
namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcDelRebarDataModel
    {
        public int HostID { get; set; }

        public int RelationID { get; set; }

        public override bool Equals(object obj)
        {
            var model = obj as XcDelRebarDataModel;
            if (model == null)
            {
                return false;
            }

            return HostID == model.HostID && RelationID == model.RelationID;
        }

        public override int GetHashCode()
        {
            var hostHash = HostID.GetHashCode();
            var relationHash = RelationID.GetHashCode();
            // XOR gives (1,2) and (2,1) the same hash; Equals still tells them apart.
            return hostHash ^ relationHash;
        }
    }
}
