/*
 * Turns saved loss templates into the template settings the interface uses: each saved entry
 * becomes one TemplateSetting named after it, with its waste and other-waste lists copied into new
 * observable collections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RENLATIA.Rebar.UI.Model.损耗设置;

namespace RENLATIA.Rebar.UI.ViewModel
{
    /// <summary>
    /// 保存形式与界面数据之间的转换
    /// </summary>
    public class DataTools
    {
        /// <summary>
        /// 损耗模板转为界面用的模板设置
        /// </summary>
        public ObservableCollection<TemplateSetting> ConvertToTemplateSetting(List<TemplateSettingData> datas)
        {
            var ret = new ObservableCollection<TemplateSetting>();
            foreach (var data in datas)
            {
                ret.Add(new TemplateSetting(data.TemplateName)
                {
                    WasteSettings = new ObservableCollection<WasteSetting>(data.WasteSettings),
                    OtherWasteSettings = new ObservableCollection<OtherWasteSettings>(data.OtherWasteSettings),
                });
            }
            // Entries keep their input order, and an empty list gives an empty collection.
            return ret;
        }
    }
}
