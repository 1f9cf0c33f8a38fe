/*
 * Bit flags naming drawing entity kinds; values combine with OR, and None (zero) matches no kind.
 */
using System;

namespace RENLATIA.SydeTro.DWG
{
    [Flags]
    public enum DWGClass
    {
        None = 0x00,
        NOT = 0x01,
        Line = 0x02,
        MText = 0x04,
        DBText = 0x08,
        Hatch = 0x10,
        Circle = 0x20,
        BlockReference = 0x40,
        Group = 0x80,
        RevitClass = 0x100000,
    }
}
