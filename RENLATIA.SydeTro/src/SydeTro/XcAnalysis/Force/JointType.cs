/*
 * Two serializable joint kinds; RigidConn is implicitly 0 and so the default, and HingeConn is 1,
 * so reordering them swaps their numbers.
 */
using System;
using RENLATIA.SydeTro.XcAttributes;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Load;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.XcAnalysis.Model;
using RENLATIA.SydeTro.XcAnalysis;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.XcAnalysis.Force
{
    [Serializable]
    public enum JointType
    {
        RigidConn ,
        HingeConn ,
    }
}
