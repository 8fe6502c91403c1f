/*
 * Holds shader source paths for a compute stage, a vertex/fragment pair, or all three. The
 * constructor chosen decides which paths are set, and any stage not passed stays null.
 */
namespace Valdetor.Rendering.Std;

public record ShaderSource
{ 

    public readonly string Comp;
    public readonly string Vert;
    public readonly string Frag;

    public ShaderSource(string srcPathComp)
    {
        Comp = srcPathComp;
        Vert = null;
        Frag = null;
    }

    public ShaderSource(string srcPathVert, string srcPathFrag)
    {
        Comp = null;
        Vert = srcPathVert;
        Frag = srcPathFrag;
    }

    public ShaderSource(string srcPathComp, string srcPathVert, string srcPathFrag)
    {
        Comp = srcPathComp;
        Vert = srcPathVert;
        Frag = srcPathFrag;
    }
}
