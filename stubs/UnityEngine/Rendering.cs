// Stand-in for the Unity engine: render data only (materials, renderers, textures, lightmaps,
// sprites, cameras, audio sources); nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Shader properties by name; "_Color" starts white.
    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object> { { "_Color", Color.white } };

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            properties = new Dictionary<string, object>(source.properties);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            properties[name] = value;
        }

        public Color GetColor(string name)
        {
            return Get<Color>(name);
        }

        public void SetFloat(string name, float value)
        {
            properties[name] = value;
        }

        public float GetFloat(string name)
        {
            return Get<float>(name);
        }

        public void SetVector(string name, Vector4 value)
        {
            properties[name] = value;
        }

        public Vector4 GetVector(string name)
        {
            return Get<Vector4>(name);
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            properties[name + "_Offset"] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            return Get<Vector2>(name + "_Offset");
        }

        T Get<T>(string name)
        {
            return properties.TryGetValue(name, out object value) ? (T)value : default;
        }
    }

    // The first read of material or materials gives this renderer its own copies of its shared
    // materials.
    public class Renderer : Component
    {
        Material[] instances;

        public Material[] sharedMaterials { get; set; } = new Material[0];

        public Material material
        {
            get { return materials[0]; }
        }

        public Material[] materials
        {
            get
            {
                if (instances == null)
                {
                    // Copies keep the shared material's name unchanged, whereas Unity appends "
                    // (Instance)" to the names of the instances it creates.
                    instances = Array.ConvertAll(sharedMaterials, shared => new Material(shared));
                }
                return instances;
            }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Texture2D : Object
    {
    }

    public class LightmapData
    {
        public Texture2D lightmapColor { get; set; }

        public Texture2D lightmapDir { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public class Sprite : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        readonly List<Sprite> sprites = new List<Sprite>();

        /// <summary>
        /// Nothing ever fills the sprite list, so this always gives null. Unity returns a copy of
        /// the named sprite when the atlas holds it.
        /// </summary>
        public Sprite GetSprite(string name)
        {
            return sprites.Find(sprite => sprite.name == name);
        }
    }
}
