// The host example: plays Revit's part and no more. It reads an add-in manifest, loads the
// assembly it names, starts the application class and runs the commands on the ribbon.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public class Host
    {
        public UIControlledApplication Ribbon { get; } = new UIControlledApplication();
        public IExternalApplication AddIn { get; private set; }

        /// <summary>Reads the manifest's application entry, loads its assembly (a relative path is
        /// taken from the manifest's folder) and calls OnStartup.</summary>
        public Result Start(string manifestPath)
        {
            var manifest = new XmlDocument { XmlResolver = null };
            manifest.Load(manifestPath);
            XmlNode addIn = manifest.SelectSingleNode("//AddIn[@Type='Application']")
                ?? throw new InvalidDataException("The manifest has no AddIn of type Application.");
            string assemblyPath = addIn.SelectSingleNode("Assembly").InnerText.Trim().Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(assemblyPath))
                assemblyPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifestPath)), assemblyPath);
            string className = addIn.SelectSingleNode("FullClassName").InnerText.Trim();
            Type type = Assembly.LoadFrom(assemblyPath).GetType(className, true);
            AddIn = (IExternalApplication)Activator.CreateInstance(type);
            return AddIn.OnStartup(Ribbon);
        }

        public IEnumerable<PushButton> Buttons =>
            Ribbon.Tabs.SelectMany(Ribbon.GetRibbonPanels).SelectMany(p => p.GetItems()).OfType<PushButton>();

        /// <summary>The command class a button names, or null where its assembly does not hold it yet.</summary>
        public static Type FindCommand(PushButton button)
        {
            if (!File.Exists(button.AssemblyName)) return null;
            return Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName, false);
        }

        /// <summary>Runs a command on the document, as Revit does when its button is pressed.</summary>
        public Result Run(string className, Document document, out string message)
        {
            message = string.Empty;
            PushButton button = Buttons.FirstOrDefault(b => b.ClassName == className)
                ?? throw new ArgumentException("No button runs " + className + ".");
            Type type = FindCommand(button)
                ?? throw new TypeLoadException(className + " is not built yet.");
            var command = (IExternalCommand)Activator.CreateInstance(type);
            var application = new UIApplication(new Application()) { ActiveUIDocument = new UIDocument(document) };
            try
            {
                return command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
            }
            catch (Exception exception)
            {
                // As Revit does, an exception out of a command fails the command.
                message = exception.GetType().Name + ": " + exception.Message;
                return Result.Failed;
            }
        }
    }
}
