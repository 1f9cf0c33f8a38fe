// Stand-in of the CAD import library's shared constants and helpers (the library is not served): only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace CADImport
{
    public static class CADConst
    {
        /// <summary>The colour that stands for "no colour".</summary>
        public static readonly Color clNone = Color.Empty;

        /// <summary>
        /// Releases an object: the items of a list first (then the list is emptied), then the
        /// object itself when it is disposable.
        /// </summary>
        public static void DisposeObject(object obj)
        {
            IList list = obj as IList;
            if (list != null)
            {
                foreach (object item in list)
                    DisposeObject(item);
                list.Clear();
            }
            IDisposable disposable = obj as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    
        /// <summary>Releases an object or handle held by reference, and clears the reference.</summary>
        public static void DisposeObject<T>(ref T obj)
        {
            IDisposable disposable = obj as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            obj = default(T);
        }

        /// <summary>Adds the font folders of the installed AutoCAD versions.</summary>
        public static void FindAutoCADSHXPaths(List<string> paths)
        {
            FindFontFolders("AutoCAD*", paths);
        }

        /// <summary>Adds the font folders of the installed DWG TrueView versions.</summary>
        public static void FindTrueViewSHXPaths(List<string> paths)
        {
            FindFontFolders("DWG TrueView*", paths);
        }

        private static void FindFontFolders(string productPattern, List<string> paths)
        {
            foreach (Environment.SpecialFolder folder in new[] { Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86 })
            {
                string autodesk = Path.Combine(Environment.GetFolderPath(folder), "Autodesk");
                if (!Directory.Exists(autodesk))
                    continue;
                foreach (string product in Directory.GetDirectories(autodesk, productPattern))
                {
                    string fonts = Path.Combine(product, "Fonts");
                    if (Directory.Exists(fonts) && !paths.Contains(fonts))
                        paths.Add(fonts);
                }
            }
        }
    }
}
