/*
 * Defines load cases: an abstract named case that points back to its load group, and a floor case
 * that adds dead and live load values. XML and SOAP serialization skip the owner reference, so a
 * case that is read back has a null Owner until Initialize(owner) or LoadGroup binds it.
 * XmlInclude lets XmlSerializer handle floor cases wherever a LoadCase is declared.
 */
using System;
using System.Drawing.Design;
using System.Windows;
using System.Xml.Serialization;
using RENLATIA.SydeTro.XcAttributes;
namespace RENLATIA.SydeTro.Load
{
    /// <summary>
    /// 荷载工况
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(LoadCaseFloor))]
    public abstract class LoadCase : STObject
    {
        private string _name;

        /// <summary>
        /// 工况名称
        /// </summary>
        public string Name 
        { 
            get { return _name; } 
            set 
            { 
                _name = value; 
            } 
        }

        /// <summary>
        /// 工况所属荷载组
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public LoadGroup Owner { get; set; }

        /// <summary>
        /// Binds the case to the group that holds it.
        /// </summary>
        public void Initialize(LoadGroup owner)
        {
            Owner = owner;
        }
    }

    /// <summary>
    /// 楼面荷载工况
    /// </summary>
    [Serializable]
    public class LoadCaseFloor : LoadCase
    {
        private double _loadConst;
        private double _loadCase;

        /// <summary>
        /// 恒载
        /// </summary>
        public double Const 
        { 
            get { return _loadConst; } 
            set 
            { 
                _loadConst = value; 
            } 
        }

        /// <summary>
        /// 活载
        /// </summary>
        public double Case 
        { 
            get { return _loadCase; } 
            set 
            { 
                _loadCase = value; 
            } 
        }
        /// <summary>
        /// The key joins the name, the dead load and the live load: Name "D", Const 2.5 and Case 3
        /// give "D2.5_3".
        /// </summary>
        protected override string GetHashKey()
        {
            return Name + _loadConst + "_" + _loadCase;
        }
    }
}
