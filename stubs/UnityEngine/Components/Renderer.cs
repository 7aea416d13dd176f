// Stand-in for UnityEngine.Renderer and its kinds (SpriteRenderer, MeshRenderer, SkinnedMeshRenderer,
// ParticleSystemRenderer): they hold their materials, sprite and sorting; nothing is drawn.
namespace UnityEngine
{
    public enum SpriteDrawMode { Simple = 0, Sliced = 1, Tiled = 2 }

    public class Renderer : Component
    {
        Material[] m_Materials;
        [System.NonSerialized] bool m_Instanced;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Here a renderer counts as visible when it is enabled on an active object, while Unity's
        /// isVisible is true only when some camera renders it.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }

        protected virtual string DefaultShader => "Standard";

        // The shared materials start as one default material.
        public Material[] sharedMaterials
        {
            get { return (Material[])(m_Materials ??= new[] { new Material(Shader.Find(DefaultShader)) { name = "Default-Material" } }).Clone(); }
            set { m_Materials = (Material[])value.Clone(); m_Instanced = false; }
        }
        public Material sharedMaterial
        {
            get { Material[] m = sharedMaterials; return m.Length > 0 ? m[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }

        // material(s) gives this renderer its own copies, made once, as Unity does.
        public Material[] materials
        {
            get
            {
                Material[] m = sharedMaterials;
                if (!m_Instanced)
                {
                    for (int i = 0; i < m.Length; i++)
                        if (m[i] != null) m[i] = new Material(m[i]) { name = m[i].name + " (Instance)" };
                    m_Materials = m;
                    m_Instanced = true;
                }
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }
        public Material material
        {
            get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
            set { sharedMaterial = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        protected override string DefaultShader => "Sprites/Default";

        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
        public SpriteDrawMode drawMode { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class ParticleSystemRenderer : Renderer
    {
        protected override string DefaultShader => "Particles/Standard Unlit";
    }
}
