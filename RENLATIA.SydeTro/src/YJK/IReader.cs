/*
 * Reads a file path into STObjects; in Unit, mm is zero and so the default.
 */
using System.Collections.Generic;
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    public interface IReader
    {
        IList<STObject> Read(string strFile);
    }

    public enum Unit
    {
        mm,
        cm
    }
}
