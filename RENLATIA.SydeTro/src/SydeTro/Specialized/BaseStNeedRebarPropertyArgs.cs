using System.ComponentModel;

namespace RENLATIA.SydeTro.Specialized
{
    /// <summary>
    /// A change of one property that bears on the rebar; the property name is the member's name.
    /// </summary>
    public class BaseStNeedRebarPropertyArgs : PropertyChangedEventArgs
    {
        public BaseStNeedRebarPropertyArgs(BaseStNeedRebarProperty property)
            : base(property.ToString())
        {
            Property = property;
        }

        public BaseStNeedRebarProperty Property { get; private set; }
    }
}
