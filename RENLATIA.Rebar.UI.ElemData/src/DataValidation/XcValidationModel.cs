/*
 * Gives data-bound views per-property error text by running the DataAnnotations attributes of a
 * named public property through Validator. It also raises PropertyChanged when OnPropertyChanged
 * is called. The InValid flag switches checking: while it is false, both the column indexer and
 * Error report no error. The indexer reads the property's current value by reflection, validates
 * it against that one member, and joins the failure messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace RENLATIA.Rebar.UI.ElemData.DataValidation
{
    public class XcValidationModel : INotifyPropertyChanged, IDataErrorInfo
    {
        string C8_200;
        string A8_1000X1000;
        string NumberB10;
        string C8_200_2;
        string C8_C10_200;
        string C8_C10_200_2;
        string five_C10_200;
        string four_C_20;
        string four_C_20_Plus;
        string four_C_20_kuohao;
        string four_C_20kongge;
        string four_C_20kongge_plus_five_C10_200;
        string four_C_20kongge_fushu;
        string four_C_20kongge_fushu2;
        string stirrup;
        string stirrup1;
        string stirrup2;
        string stirrupL;
        string encryptedDistance;
        string encryptedDistance2;
        string N4C20;
        string G4C20;
        string L222;
        string four_C_20_four_C_20;
        string error;
        /// <summary>
        /// 获取或设置是否有效 值为true为有效
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool InValid = false;

        #region INotifyPropertyChanged成员

        /// <summary>
        /// 当属性值改变时发生
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The null check skips the call when nothing
        /// has subscribed. Being internal virtual, it can be overridden by derived types in this
        /// assembly.
        /// </summary>
        internal virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IDataErrorInfo成员

        /// <summary>
        /// 索引器(此索引器用于新增，修改时验证数据) 
        /// </summary>
        /// <param name="columnName">属性名称</param>
        /// <returns>验证的出错信息</returns>
        public string this[string columnName]
        {
            get
            {

                // Whatever its summary says, a true value here turns checking on. With false,
                // every column returns an empty string.
                if (this.InValid == true)
                {
                    Type myType = typeof(XcValidationModel);
                    // columnName must name a public property of XcValidationModel. GetProperty
                    // returns null for any other name, and the next line dereferences the result.
                    PropertyInfo myPropInfo = myType.GetProperty(columnName);
                    object value = myPropInfo.GetValue(this, null);

                    string strValidName = "";

                    ValidationContext vc = new ValidationContext(this, null, null);
                    // TryValidateProperty needs MemberName to know which property's attributes to
                    // apply to value.
                    vc.MemberName = columnName;

                    List<ValidationResult> results = new List<ValidationResult>();
                    // Success means no attribute failed, so the bound column shows no error.
                    if (Validator.TryValidateProperty(value, vc, results))
                    {
                        return string.Empty;   //验证成功 
                    }

                    StringBuilder sbResult = new StringBuilder();
                    // Messages are appended with no separator: failures "A" and "B" give "AB".
                    foreach (ValidationResult v in results)
                    {
                        sbResult.Append(v.ErrorMessage);
                    }
                    strValidName = sbResult.ToString();
                    return strValidName;
                }

                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 实体验证的错误提示(此处是实现IDataErrorInfo接口的错误验证，不能设置Attribute特性) 
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string Error
        {
            get
            {
                // With checking on, nothing is appended to the builder, so the getter returns
                // null. With checking off, it returns an empty string.
                if (this.InValid == true)
                {
                    StringBuilder error = new StringBuilder();

                    if (error.Length == 0)
                    {
                        return null;
                    }
                    return error.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        #endregion


    }
}
