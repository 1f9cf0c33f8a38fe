using System;
using System.Collections.ObjectModel;

namespace RENLATIA.XcFramework.Standard
{
    /// <summary>
    /// A list of model-checking rules; every rule put in it knows it as its owner collection.
    /// </summary>
    [Serializable]
    public class RuleCollection : Collection<RuleInfo>
    {
        protected override void InsertItem(int index, RuleInfo item)
        {
            item.OwnerCollection = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, RuleInfo item)
        {
            item.OwnerCollection = this;
            base.SetItem(index, item);
        }
    }
}
