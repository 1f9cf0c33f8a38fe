/*
 * Holds a panel line load's value q and its acting width B, and prints both.
 */
using System;

namespace RENLATIA.YJK
{
    class 线荷载PanelLoadWrapper : PanelLoadWrapper
    {
        public double 值q { get; set; }
        public double 作用宽度B { get; set; }

        public override string ToString()
        {
            return "线荷载PanelLoadWrapper{" +
                String.Format("值q:{0}", 值q) +
                String.Format("作用宽度B:{0}", 作用宽度B) +
                String.Format("}}");
        }
    }
}
