/*
 * Reference kinds coded in steps of ten, plus NPTop at 40 and NPBot at 41.
 */
namespace RENLATIA.SydeTro.Relationship
{
    public enum RefType
    {
        Unknow = 0,
        P0 = 10,//h
        P1 = 20,//hs
        NP = 30,//h
        NPTop = 40,
        NPBot = 41,
    }
}
