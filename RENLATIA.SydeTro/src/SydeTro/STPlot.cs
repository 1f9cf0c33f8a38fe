using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 图纸模型类型
    /// </summary>
    public static class PlotCategory
    {
        /// <summary>
        /// Category codes returned by GetCategory.
        /// </summary>
        public const int Plan = 1;

        public const int Detail = 2;

        /// <summary>
        /// 获取图纸分类
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetCategory(this PlotType type)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 获取图纸可读名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string NickName(this PlotType type)
        {
            throw new ApplicationException();
        }
    }

    /// <summary>
    /// 图纸模型项
    /// </summary>
    [Serializable]
    public sealed class STPlot : SynchronizeObject, IElement
    {
        /// <summary>
        /// 图纸名称
        /// </summary>
        private string _name;

        /// <summary>
        /// 配置文件
        /// </summary>
        private string _config;

        /// <summary>
        /// 绑定的视图
        /// </summary>
        private string _viewId;

        /// <summary>
        /// 图纸类型
        /// </summary>
        private PlotType _type;

        /// <summary>
        /// 视图范围
        /// </summary>
        private STViewRange _viewRange;

        /// <summary>
        /// 标注列表
        /// </summary>
        private ControledObservableCollection<STTag> _tags;

        /// <summary>
        /// 隐藏的构件ID
        /// </summary>
        private List<int> _hideElements;

        /// <summary>
        /// 是否锁定
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// 编号起始值
        /// </summary>
        private int _numberStart;

        /// <summary>
        /// 编号前缀
        /// </summary>
        private string _prex;

        /// <summary>
        /// 是否是新创建的
        /// </summary>
        private bool _isNew;

        /// <summary>
        /// 附加的额外参数
        /// </summary>

        private object _tag;

        /// <summary>
        /// 绑定的活动文档
        /// </summary>
        [NonSerialized]
        private IDocument _document;

        /// <summary>
        /// 图纸名称
        /// </summary>        
        public string Name
        {
            get
            { return _name; }
            set
            { _name = value; }
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        public string Config
        {
            get
            { return _config; }
            set
            { _config = value; }
        }

        /// <summary>
        /// 绑定的视图ID
        /// </summary>
        public string ViewID
        {
            get
            { return _viewId; }
            set
            { _viewId = value; }
        }

        /// <summary>
        /// 图纸类型
        /// </summary>
        public PlotType Type
        {
            get
            { return _type; }
            set
            { _type = value; }
        }

        /// <summary>
        /// 是否锁定
        /// </summary>
        public bool IsLocked
        {
            get
            { return _isLocked; }
            set
            { _isLocked = value; }
        }

        /// <summary>
        /// 标注列表
        /// </summary>
        public ControledObservableCollection<STTag> Tags
        {
            get
            { return _tags; }
            set
            { _tags = value; }
        }

        /// <summary>
        /// 隐藏的构件
        /// </summary>
        public List<int> HideElements
        {
            get
            { return _hideElements ?? (_hideElements = new List<int>()); }
        }

        /// <summary>
        /// 视图过滤器范围
        /// </summary>
        public STViewRange ViewRange
        {
            get
            { return _viewRange; }
            set
            { _viewRange = value; }
        }

        /// <summary>
        /// 编号起始值
        /// </summary>
        public int NumberStart
        {
            get
            { return _numberStart; }
            set
            { _numberStart = value; }
        }

        /// <summary>
        /// 编号前缀
        /// </summary>
        public string Prex
        {
            get
            { return _prex; }
            set
            { _prex = value; }
        }

        /// <summary>
        /// Marked XmlIgnore, so this flag is not kept when the object is copied by XML
        /// serialisation.
        /// </summary>
        [XmlIgnore]
        public bool IsNew
        {
            get
            { return _isNew; }
            set
            { _isNew = value; }
        }

        /// <summary>
        /// Marked XmlIgnore, so this value is not kept when the object is copied by XML
        /// serialisation.
        /// </summary>
        [XmlIgnore]
        public object Tag
        {
            get
            { return _tag; }
            set
            { _tag = value; }
        }

        /// <summary>
        /// 获得图纸的主键
        /// </summary>
        string IElement.HashKey
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// A plot is known by its name, and by the view it is drawn on.
        /// </summary>
        string IElement.SID => _name;

        string IElement.UniqueId => _viewId;

        /// <summary>
        /// 图纸所属模型的 UniqueId
        /// </summary>
        public string ParentUnqiueID { get; set; }

        /// <summary>
        /// 获取当前图纸所属的文档
        /// </summary>
        public IDocument Document
        {
            get
            { return _document; }
        }

        /// <summary>
        /// 获得特定构件、分类的标注列表
        /// </summary>
        /// <param name="segID"></param>
        /// <param name="cate"></param>
        /// <param name="tagMainID"></param>        
        public IList<STTag> GetTags(string segID, STTagCategory cate, string tagMainID = null)
        {
            throw new ApplicationException();
        }

        void IElement.OnDeserialized(IDocument doc)
        {
            _document = doc;
        }

        void IElement.OnRemoving()
        {
            _document = null;
        }

        protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// A property change on any tag refreshes this plot's timestamp, so tag edits are picked up
        /// during synchronisation.
        /// </summary>
        private void TagPropertyChanged(object p_obj, System.ComponentModel.PropertyChangedEventArgs args)
        {
            TimeStampUpdate();
        }

        /// <summary>
        /// Copies a tag through an XML round trip. Members excluded from XML are not carried over.
        /// </summary>
        private static STTag CloneTag(STTag p_obj)
        {
            return MySerializer.CloneFromXMLSerialize<STTag>(p_obj);
        }

        public STPlot()
        {
            _tags = new ControledObservableCollection<STTag>();
        }

        static STPlot()
        {
        }
    }

    /// <summary>
    /// 标注
    /// </summary>
    [Serializable]
    public class STTag : SynchronizeObject
    {
        /// <summary>
        /// 额外的UID
        /// </summary>
        private List<string> _additionalIDs;

        /// <summary>
        /// 构件ID
        /// </summary>
        public string SegmentID { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public STTagCategory Category { get; set; }

        /// <summary>
        /// 主要的UID
        /// </summary>
        public string TagMainID { get; set; }

        /// <summary>
        /// 唯一Key
        /// </summary>
        public string Key
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// 额外的UID
        /// 一般用于多段尺寸
        /// </summary>
        public List<string> AddtionalIDs
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// 参数1 通用
        /// </summary>
        public string Param1 { get; set; }

        /// <summary>
        /// 参数2 通用
        /// </summary>
        public string Param2 { get; set; }

        /// <summary>
        /// 参数3 通用
        /// </summary>
        public string Param3 { get; set; }

        /// <summary>
        /// 添加一个uid
        /// </summary>
        /// <param name="uid"></param>
        public void Adduid(string uid)
        {
            throw new ApplicationException();
        }

        public STTag()
        {
            throw new ApplicationException();
        }

        public STTag(string segmentID, STTagCategory cate)
        {
            throw new ApplicationException();
        }

        public STTag(string segmentID, STTagCategory cate, string mainID)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Syncs this tag from another tag using the given mode.
        /// </summary>
        protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
        {
            throw new ApplicationException();
        }
    }
}
