/*
 * Locates named settings files. Each name maps to "<name>.config" in a Settings folder under the
 * application base directory. GetSolutions lists the names found there with that extension
 * stripped, so a listed name can pass straight back into ToSolutionPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    public class STConfigUIHelper : NotifyPropertyChangedBase
    {
        public static string GetSolutionDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory + @"Settings\";
        }
        public static string ToSolutionPath(string solutionName)
        {
            return string.Concat(GetSolutionDir(), solutionName, ".config");
        }

        public static IList<string> GetSolutions()
        {
            List<string> solutionNames = new List<string>();
            string solutionDir = GetSolutionDir();
            DirectoryInfo dirInfo = new DirectoryInfo(solutionDir);
            // DirectoryInfo.GetFiles throws if the Settings folder does not exist, while an empty
            // folder gives an empty list.
            foreach (FileInfo file in dirInfo.GetFiles("*.config"))
            {
                String fileName = Path.GetFileNameWithoutExtension(file.Name);
                solutionNames.Add(fileName);
            }
            return solutionNames;
        }
        

        void InstanceChanged()
        {
          
        }
    }

   
}
