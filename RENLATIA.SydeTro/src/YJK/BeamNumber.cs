/*
 * Plain holder for a beam's layer, id and floor number.
 */
namespace RENLATIA.YJK
{
     class BeamNumber
    {
        public int Layer { get; set; }
        public int Id { get; set; }
        public int FloorNumber { get; set; }
    }
}
