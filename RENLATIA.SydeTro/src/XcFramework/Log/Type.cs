/*
 * Log kinds are single bits, so they combine: WarnningAndError is 4+8=12, All is 31.
 */
using System;

namespace RENLATIA.XcFramework.Log
{
    [Flags]
    public enum Type
    {
        Log=1,
        Evidence=Log*2,
        Warnning=Log*4,
        Error=Log*8,
        Action=Log*16,
        WarnningAndError=Warnning+Error,
        All=Log+Evidence+Warnning+Error+Action,
    }
}
