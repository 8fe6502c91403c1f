// Stand-in for the glTF2Loader package (not available here): the glTF 2.0 document and its
// node tree, with only the members the engine reads. JSON names are the camelCase of these names.
namespace glTFLoader.Schema;

public class Gltf
{
    public Accessor[] Accessors { get; set; }
    public Animation[] Animations { get; set; }
    public Buffer[] Buffers { get; set; }
    public BufferView[] BufferViews { get; set; }
    public Image[] Images { get; set; }
    public Mesh[] Meshes { get; set; }
    public Node[] Nodes { get; set; }
    public int? Scene { get; set; }
    public Scene[] Scenes { get; set; }
    public Skin[] Skins { get; set; }
}

public class Scene
{
    public int[] Nodes { get; set; }
}

public class Node
{
    static readonly float[] identity = [1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1];
    static readonly float[] zero = [0, 0, 0];
    static readonly float[] noRotation = [0, 0, 0, 1];
    static readonly float[] unitScale = [1, 1, 1];

    public string Name { get; set; }
    public int[] Children { get; set; }
    public int? Mesh { get; set; }
    public int? Skin { get; set; }
    public float[] Weights { get; set; }

    // Absent transforms hold the glTF defaults; ShouldSerializeX tells whether X differs from its default.
    public float[] Matrix { get; set; } = [.. identity];
    public float[] Translation { get; set; } = [.. zero];
    public float[] Rotation { get; set; } = [.. noRotation];
    public float[] Scale { get; set; } = [.. unitScale];

    public bool ShouldSerializeMatrix() => Matrix != null && !Matrix.SequenceEqual(identity);
    public bool ShouldSerializeTranslation() => Translation != null && !Translation.SequenceEqual(zero);
    public bool ShouldSerializeRotation() => Rotation != null && !Rotation.SequenceEqual(noRotation);
    public bool ShouldSerializeScale() => Scale != null && !Scale.SequenceEqual(unitScale);
}

public class Mesh
{
    public string Name { get; set; }
    public MeshPrimitive[] Primitives { get; set; }
}

public class MeshPrimitive
{
    public Dictionary<string, int> Attributes { get; set; }
    public int? Indices { get; set; }
    public int? Material { get; set; }
}

public class Skin
{
    public int? InverseBindMatrices { get; set; }
    public int[] Joints { get; set; }
}

// The engine only imports this type's statics; no material field is read.
public class Material
{
}
