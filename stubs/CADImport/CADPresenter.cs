// Stand-in of the CAD import library's drawing presenter (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>Shows a drawing; the settings say how.</summary>
    public class CADPresenter
    {
        /// <summary>Whether an entity is drawn.</summary>
        public enum CADViewMode
        {
            Draw
        }

        public CADPresenterSettings Settings = new CADPresenterSettings();
    }
}
