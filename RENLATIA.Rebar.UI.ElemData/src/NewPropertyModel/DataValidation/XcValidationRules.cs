/*
 * Supplies WPF ValidationRule classes that check text typed into property-grid fields. Each rule
 * turns the value into a string, tests it, and returns a valid result or an invalid one carrying a
 * Chinese prompt that WPF shows to the user. The number rule relies on double parsing, while the
 * other two rules match regular expressions.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.DataValidation
{
    public class XcValidationRules
    {

    }



    public class XcIsNumberValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double d;
            // Parses with the thread's current culture; the cultureInfo argument is not passed on.
            bool isNumber = double.TryParse(value.ToString(), out d);
            if (isNumber)
            {
                return new ValidationResult(true, null);
            }
            else
            {
                return new ValidationResult(false, "请输入数字");
            }

        }
    }

    public class XcSideLengthValidationRule : ValidationRule
    {
        /// <summary>
        /// For example, "3000*2000" matches, but "30*2000" fails because the part before '*' needs
        /// three to five digits.
        /// </summary>
        string sideMatch = @"^[-]?\d{3,5}\*[-]?\d+(.\d+)?$";

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            //这里检查用户的输入，根据数据。
            double d;
            bool isNumber = double.TryParse(value.ToString(), out d);
            Regex regex = new Regex(sideMatch);
            if (regex.IsMatch(value.ToString()))
            {
                return new ValidationResult(true, null);
            }
            else
            {
                return new ValidationResult(false, "请按照（3000*2000）格式输入");
            }
        }
    }


    /// <summary>
    /// 验证马登筋的正则表达式
    /// </summary>
    public class XcHorseMessageValidationRule : ValidationRule
    {
        string A8_1000X1000 = @"^[-]?\d*[-]?\d+(.\d+)?\*[-]?\d{3,5}\*[-]?\d{3,5}$";
        string C8_200 = @"^[-]?\d*[-]?\d+(.\d+)?\*[-]?\d{3,5}$";
        string NumberB10 = @"^[-]?\d*[-]?\d+(.\d+)?$";


        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
         {
            List<string> stringList = new List<string>();
            stringList.Add(A8_1000X1000);
            stringList.Add(C8_200);
            stringList.Add(NumberB10);
            // Patterns are tried in order and the first match accepts the value, so "8*200" passes
            // on the second pattern.
            foreach (var item in stringList)
            {
                Regex regex = new Regex(item);
                if (regex.IsMatch(value.ToString()))
                {
                    return new ValidationResult(true, null);
                }
            }
            return new ValidationResult(false, "请按照格式进行输入");
        }
    }
}
