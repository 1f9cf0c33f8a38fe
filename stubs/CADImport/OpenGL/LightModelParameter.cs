// Stand-in of the OpenGL binding's LightModelParameter values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum LightModelParameter
    {
        LightModelAmbient,
        LightModelLocalViewer
    }
}
