using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The hook settings as rows of the settings window's hook grid, and back.
    /// </summary>
    public static class RebarHelper
    {
        /// <summary>
        /// One hook: its name, its draw coefficient (the first value of the hook's pair) and its
        /// reserve (the second).
        /// </summary>
        public class HookSettings
        {
            public HookSettings(double yl, double my, string key)
            {
                this.Yl = yl;
                this.My = my;
                this.Key = key;
            }

            public string Key { get; }

            public double My { get; }

            public double Yl { get; }
        }

        /// <summary>
        /// The hooks' pairs, named as the settings show them.
        /// </summary>
        private static IEnumerable<PropertyInfo> HookProperties() =>
            typeof(XcHook).GetProperties().Where(p => p.PropertyType == typeof(KeyValuePair<double, double>));

        private static string HookName(PropertyInfo p) => p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name;

        /// <summary>
        /// One row a hook, in the order of the hook settings.
        /// </summary>
        public static List<HookSettings> ConvertHookSetting(XcHook hook)
        {
            return HookProperties().Select(p =>
            {
                var pair = (KeyValuePair<double, double>)p.GetValue(hook);
                return new HookSettings(pair.Value, pair.Key, HookName(p));
            }).ToList();
        }

        /// <summary>
        /// Writes the rows back into the hook settings, each to the hook of its name.
        /// </summary>
        public static void ConvertHookSetting(XcHook hook, List<HookSettings> rows)
        {
            foreach (PropertyInfo p in HookProperties())
            {
                HookSettings row = rows.FirstOrDefault(r => r.Key == HookName(p));
                if (row != null)
                {
                    p.SetValue(hook, new KeyValuePair<double, double>(row.My, row.Yl));
                }
            }
        }
    }
}
