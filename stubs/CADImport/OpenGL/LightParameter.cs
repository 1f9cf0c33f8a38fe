// Stand-in of the OpenGL binding's LightParameter values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum LightParameter
    {
        Ambient,
        Diffuse,
        Specular,
        Position
    }
}
