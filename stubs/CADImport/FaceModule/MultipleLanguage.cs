// Stand-in of the CAD import library's form translation helper (the library is not served): only what the project calls.
using System;
using System.Windows.Forms;

namespace CADImport.FaceModule
{
    /// <summary>
    /// Puts a form's texts into the chosen language from language files. Plain stand-in: no
    /// language file is read, so every text stays as the form sets it.
    /// </summary>
    public class MultipleLanguage
    {
        public MultipleLanguage(Type formType)
        {
            Path = string.Empty;
            Language = string.Empty;
        }

        /// <summary>The folder of the language files.</summary>
        public string Path { get; set; }

        /// <summary>The language file in use.</summary>
        public string Language { get; private set; }

        public void LoadLNG(string fileName)
        {
            Language = fileName;
        }

        public void RestoreLanguage(Control.ControlCollection controls, object menu)
        {
        }

        /// <summary>Gives the form's title in the language in use.</summary>
        public string SetLanguage(Control.ControlCollection controls, object menu, string title)
        {
            return title;
        }
    }
}
