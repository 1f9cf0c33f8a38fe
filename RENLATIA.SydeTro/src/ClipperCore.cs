/*
 * Node types for integer polygon clipping with ClipperLib. OutPt forms doubly linked lists of
 * points through Next and Prev, and OutRec ties such a list to its hole and open flags and a
 * PolyNode. Scanbeam, Maxima and LocalMinima are singly or doubly linked chains keyed by Y or X.
 */
using RENLATIA.XcGeometry.ClipperLib;

internal class Join
{
    internal OutPt OutPt1;

    internal OutPt OutPt2;

    internal IntPoint OffPt;
}

internal class OutPt
{
    internal int Idx;

    internal IntPoint pt;

    internal OutPt Next;

    internal OutPt Prev;
}

internal class OutRec
{
    internal int Idx;

    internal bool IsHole;

    internal bool IsOpen;

    internal OutRec FirstLeft;

    internal OutPt Pts;

    internal OutPt BottomPt;

    internal PolyNode _polyNode;
}

internal class Scanbeam
{
    internal long Y;

    internal Scanbeam Next;
}

/// <summary>
/// Holds a 128-bit integer as a signed high half and an unsigned low half.
/// </summary>
internal struct Int128
{
    private long higher;

    private ulong lower;
}

internal class Maxima
{
    internal long X;

    internal Maxima Next;

    internal Maxima Prev;
}

internal class LocalMinima
{
    internal long Y;

    internal TEdge LeftBound;

    internal TEdge RightBound;

    internal LocalMinima PtNode;
}
