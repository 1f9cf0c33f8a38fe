// Stand-in of the OpenGL binding's material, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    /// <summary>The light a surface gives back.</summary>
    public class MaterialSettings
    {
        public float[] AmbientLight;
        public float[] DiffuseReflection;
        public float[] SpecularHighlight;
        public float Shininess;
    }
}
