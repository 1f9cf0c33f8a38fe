// Stand-in of the OpenGL binding's EnableCap values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum EnableCap
    {
        ColorArray,
        ColorMaterial,
        DepthTest,
        Light0,
        Light1,
        Light2,
        Lighting,
        NormalArray,
        StencilTest,
        Texture2D,
        VertexArray
    }
}
