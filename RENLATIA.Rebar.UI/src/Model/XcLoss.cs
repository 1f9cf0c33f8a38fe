/*
 * Holds a loss template's name and its collection of settings for data binding, raising
 * PropertyChanged when either one is replaced. SetValue reads the setting data stored for the
 * current TemplateName through AppOptionManager and converts it with DataTools into a new
 * collection. TemplateName must therefore be set before SetValue is called.
 */
using Autodesk.Revit.DB;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.损耗设置;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcLoss : INotifyPropertyChanged
    {
        private string templateName;
        public string TemplateName
        {
            get { return templateName; }
            set
            {
                // String equality is by value, so assigning the same name again raises no event.
                if (templateName != value)
                {
                    templateName = value;
                    OnPropertyChanged("TemplateName");
                }
            }
        }

        private ObservableCollection<TemplateSetting> wastetemplateSetting;

        public ObservableCollection<TemplateSetting> WasteTemplateSetting
        {
            get { return wastetemplateSetting; }
            set
            {
                // This compares references only: adding or removing items in the same collection
                // does not pass through here, while assigning a different instance does.
                if (wastetemplateSetting != value)
                {
                    wastetemplateSetting = value;
                    OnPropertyChanged("WasteTemplateSetting");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }     
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 材料类型设置
        /// </summary>
        public DataModel.Setting.XcMaterialTypeInfo MaterialTypeInfo { get; set; } = new DataModel.Setting.XcMaterialTypeInfo();

        public void SetValue()
        {
            List<TemplateSettingData> myTemplateSettingData= AppOptionManager.GetTemplateSettingData(TemplateName);
            // Assigning through the property rather than the field makes listeners receive the
            // WasteTemplateSetting notification.
            this.WasteTemplateSetting=new ViewModel.DataTools().ConvertToTemplateSetting(myTemplateSettingData);
        }
    }
}
