// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>How a transaction treats the failures its changes raise.</summary>
    public class FailureHandlingOptions
    {
        private IFailuresPreprocessor preprocessor;

        public IFailuresPreprocessor GetFailuresPreprocessor() => preprocessor;

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor failuresPreprocessor)
        {
            preprocessor = failuresPreprocessor;
            return this;
        }
    }
}
