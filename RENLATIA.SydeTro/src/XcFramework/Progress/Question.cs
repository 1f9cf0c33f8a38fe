/*
 * Debug-only confirmation prompt: calls to Q are compiled out unless DEBUG is defined, and each
 * question is shown at most the given number of times.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace RENLATIA.XcFramework.Progress
{
    public static class Question
    {
        static Dictionary<int, int> dic = new Dictionary<int, int>();

        [Conditional("DEBUG")]
        public static void Q(string question, int times = 1)
        {
            // The counter is keyed by the text's hash code, so texts with equal hashes share one
            // count, and the count keeps rising after the limit.
            var key = question.GetHashCode();
            if (dic.ContainsKey(key))
            {
                dic[key]++;
            }
            else
            {
                dic.Add(key, 1);
            }

            if (dic[key] > times)
            {
                return;
            }

            SimpleMessageBox box = SimpleMessageBox.Show(question, "请确认!", SimpleMessageBoxButtons.OKCancel);
            if (box.Result == SimpleMessageBoxResult.Ok)
                return;
            
            // Any answer other than OK leaves the calling thread sleeping in this loop with no
            // exit.
            for (int i = 0;; i++)
            {
                Thread.Sleep(100);
            }

        }

    }
}
