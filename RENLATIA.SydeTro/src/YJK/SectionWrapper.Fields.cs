namespace RENLATIA.YJK
{
    /// <summary>
    /// The int32 fields that follow the common header of a section record, in the order they
    /// follow it; the section kinds read them under their own names.
    /// </summary>
    partial class SectionWrapper
    {
        /// <summary>
        /// The int32 field nIndex slots after the common header.
        /// </summary>
        private int GetField(int nIndex)
        {
            return Kit.ToInt(m_data, m_nStartPos + headerLength + 4 * nIndex);
        }

        /// <summary>
        /// The record's header: its start block.
        /// </summary>
        protected StartPosWrapper header => _Start;

        protected int V0 => GetField(0);
        protected int 楼板厚度值 => GetField(1);
        protected int 类型 => GetField(2);
        protected int HatchWid => GetField(3);
        protected int 沿法向主高度 => GetField(4);

        /// <summary>
        /// The thin-walled shape sizes: the main size (C组合, L组合, Z形 or 圆管, as the shape
        /// names it), the height, the lip, the face distance and the wall thickness.
        /// </summary>
        protected int C组合 => GetField(5);
        protected int L组合 => GetField(5);
        protected int Z形 => GetField(5);
        protected int 圆管 => GetField(5);
        protected int 高度 => GetField(6);
        protected int 卷边值 => GetField(7);
        protected int 卷边 => GetField(7);
        protected int FaceDistance => GetField(8);
        protected int 截面厚度 => GetField(9);

        /// <summary>
        /// The section's settings that its description shows: read from the record, or as set
        /// when the section is copied to another.
        /// </summary>
        private string _截面字典名称;
        private int? _截面用途类型, _导荷方式, _截面特性, _锚固类型, _分环线距离值;
        private bool? _梯形镜像, _是否水平转换;
        private string _分环线距离文本;

        public string 截面名称
        {
            get => SectionName;
            set => SectionName = value;
        }
        public string 截面字典名称
        {
            get => _截面字典名称 ?? SectionName;
            set => _截面字典名称 = value;
        }
        public int 截面用途类型
        {
            get => _截面用途类型 ?? GetField(10);
            set => _截面用途类型 = value;
        }
        public int 导荷方式
        {
            get => _导荷方式 ?? GetField(11);
            set => _导荷方式 = value;
        }
        public int 截面特性
        {
            get => _截面特性 ?? GetField(12);
            set => _截面特性 = value;
        }
        public int 锚固类型
        {
            get => _锚固类型 ?? GetField(13);
            set => _锚固类型 = value;
        }
        public bool 梯形镜像
        {
            get => _梯形镜像 ?? GetField(14) != 0;
            set => _梯形镜像 = value;
        }
        public bool 是否水平转换
        {
            get => _是否水平转换 ?? GetField(15) != 0;
            set => _是否水平转换 = value;
        }
        public int 分环线距离值
        {
            get => _分环线距离值 ?? GetField(16);
            set => _分环线距离值 = value;
        }
        public string 分环线距离文本
        {
            get => _分环线距离文本 ?? 分环线距离值.ToString();
            set => _分环线距离文本 = value;
        }

        /// <summary>
        /// 工程文件版本号: the version of the model file the record was read from.
        /// </summary>
        public YJKVersion 工程文件版本号
        {
            get => Version;
            set => Version = value;
        }

        /// <summary>
        /// The parts of the record, one of each given type in that order, read one after another
        /// from the end of the common header, by the names they carry.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, YJKComponent> GetPartList(System.Type[] types, YJKStyle style)
        {
            var parts = new System.Collections.Generic.Dictionary<string, YJKComponent>();
            int nPos = m_nStartPos + headerLength;
            foreach (System.Type type in types)
            {
                var part = (YJKComponent)System.Activator.CreateInstance(type);
                nPos = part.Read(m_data, nPos, style);
                parts[part.Name ?? string.Empty] = part;
            }
            return parts;
        }
    }
}
