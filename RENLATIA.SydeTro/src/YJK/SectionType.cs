namespace RENLATIA.YJK
{
    /// <summary>
    /// Member kind of an unnamed section record (UnSectionWrapper), as the int the record stores.
    /// </summary>
    enum SectionType
    {
        Rc = 1,
        Wk = 2,
        Wall = 3,
        Cb = 4,
        Bz = 5,
        CbBy = 6,
        KplCb = 7,
        StiffenCb = 8,
        CirCol = 9,
        CirBeam = 10,
        StiffenCir = 11,
        StiffenCirBeam = 12,
        CirWall = 13
    }
}
