using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENLATIA.Common.Model;

namespace RENLATIA.Common.UIHelper
{
    /// <summary>
    /// Hands the values a window took in on through an ini text file.
    /// </summary>
    public static class WriterIniTxt
    {
        /// <summary>
        /// Writes the values under the section [<paramref name="section"/>] ("阳台板", "异形板") of
        /// Config/Rebarinput.txt beside the add-in, one "name=value" line each; the section is
        /// written anew, the other sections stay.
        /// </summary>
        public static void WriterTxt_Rebarinput(string section, RebarMessage message)
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(WriterIniTxt).Assembly.Location), "Config", "Rebarinput.txt");
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();

            int start = lines.IndexOf("[" + section + "]");
            if (start >= 0)
            {
                int end = lines.FindIndex(start + 1, line => line.StartsWith("["));
                lines.RemoveRange(start, (end < 0 ? lines.Count : end) - start);
            }

            lines.Add("[" + section + "]");
            lines.AddRange(typeof(RebarMessage).GetProperties().Select(property => property.Name + "=" + property.GetValue(message)));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
    }
}
