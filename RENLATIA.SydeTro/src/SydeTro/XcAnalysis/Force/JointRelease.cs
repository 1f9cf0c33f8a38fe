/*
 * Stores a joint's two release flags and its JointType; IsRigid is computed from the type on each
 * read and is true only for JointType.Rigid, so it changes only through the JoinType setter.
 */
using System;

namespace RENLATIA.SydeTro.XcAnalysis.Force
{
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class JointRelease
    {
        bool _m2_release;
        bool _m3_release;
        JointType _jointType;

        public bool IsM2Release
        {
            get
            {
                return _m2_release;
            }
            set
            {
                _m2_release = value;
            }
        }

        public bool IsM3Release
        {
            get
            {
                return _m3_release;
            }
            set
            {
                _m3_release = value;
            }
        }

        public bool IsRigid
        {
            get
            {
               return _jointType==JointType.Rigid;
            }
        }

        public JointType JoinType
        {
            get
            {
                return _jointType;
            }

            set
            {
                _jointType = value;
            }
        }
    }

    /// <summary>
    /// Values are fixed at 0 to 4 and Rigid is 0, so a new JointRelease starts with IsRigid true.
    /// </summary>
    public enum JointType
    {
        Rigid=0,
        Articulation=1,
        FloorRelease = 2,
        WallRelease = 3,
        HalfRigid = 4
    }
}
