/*
 * Binds a material name to a material kind and to the material actually used for it. Its text is
 * the description of the kind, and two maps count as equal when their names match, whatever their
 * kinds.
 */
using RENLATIA.SydeTro.Material;

namespace RENLATIA.SydeTro.Section
{
    public class MaterialMap : NameMap
    {
        private MaterialType _MaterialType;

        public MaterialType MaterialType
        {
            get { return this._MaterialType; }
            set { this._MaterialType = value; }
        }

        /// <summary>
        /// 该材料类型实际采用的材料名称
        /// </summary>
        public string ActualMaterial { get; set; }

        /// <summary>
        /// 描述：即字符串展示的文字
        /// </summary>
        public string Desc => ToString();

        public MaterialMap()
        {
        }

        /// <summary>
        /// Name comes from the argument; Index and AliasNames keep the NameMap defaults.
        /// </summary>
        public MaterialMap(MaterialType mtype, string strName)
        {
            this.Name = strName;
            this.MaterialType = mtype;
        }

        /// <summary>
        /// 字符串展示
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            // Concrete, MainRebar, OpeningSideRebar and StirrupRebar each show their enum
            // description; any other kind shows fixed text instead.
            string result;
            if (this.MaterialType == MaterialType.Concrete)
            {
                result = OtherExtension.GetDescription(MaterialType.Concrete);
            }
            else
            {
                if (this.MaterialType == MaterialType.MainRebar)
                {
                    result = OtherExtension.GetDescription(MaterialType.MainRebar);
                }
                else
                {
                    if (this.MaterialType == MaterialType.OpeningSideRebar)
                    {
                        result = OtherExtension.GetDescription(MaterialType.OpeningSideRebar);
                    }
                    else
                    {
                        if (this.MaterialType == MaterialType.StirrupRebar)
                        {
                            result = OtherExtension.GetDescription(MaterialType.StirrupRebar);
                        }
                        else
                        {
                            result = "未知类型";
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 比对两个对象是否相等
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>比对结果</returns>
        public override bool Equals(object obj)
        {
            // Only Name is compared, so a concrete map and a rebar map with the same name are
            // equal, and a HashSet or Dictionary keeps just one of them.
            MaterialMap other = obj as MaterialMap;
            return other != null && this.Name == other.Name;
        }

        /// <summary>
        /// 获取哈希码
        /// </summary>
        /// <returns>哈希码</returns>
        public override int GetHashCode()
        {
            // Matches Equals by hashing Name alone; a null Name throws here.
            return this.Name.GetHashCode();
        }
    }
}
