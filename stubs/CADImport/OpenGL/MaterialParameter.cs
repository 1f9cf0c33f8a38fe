// Stand-in of the OpenGL binding's MaterialParameter values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum MaterialParameter
    {
        Ambient,
        Diffuse,
        Specular,
        Shininess
    }
}
