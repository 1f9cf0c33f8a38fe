// Stand-in of the OpenGL binding's LightName values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum LightName
    {
        Light0,
        Light1,
        Light2
    }
}
