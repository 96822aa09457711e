// Stand-in for the game engine's meshes, materials, textures, perspective camera and raycasts.
// Nothing is drawn: a texture holds its size and PNG bytes, a camera does the projection a
// renderer would, and a raycast hits the box colliders of active objects.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Mesh
    {
        Vector2[] uvs = Enumerable.Range(0, 24).Select(i => new Vector2(i % 2, i / 2 % 2)).ToArray();

        // Hands out a copy and takes a whole array back.
        public Vector2[] uv
        {
            get => (Vector2[])uvs.Clone();
            set => uvs = (Vector2[])value.Clone();
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class BoxCollider : Component { }

    public struct Bounds
    {
        public Vector3 min, max;
    }

    public class Renderer : Component
    {
        Material shared = new Material(Shader.Find("Standard"));
        Material own;

        // Reading the material gives this renderer its own copy of the shared one, once.
        public Material material
        {
            get => own ??= new Material(shared);
            set
            {
                shared = value;
                own = null;
            }
        }

        // The world-space box around this object's unit cube.
        public Bounds bounds
        {
            // This stub always measures a unit cube around the object, whatever its mesh, whereas
            // Unity takes the bounds from the renderer's real geometry.
            get
            {
                var world = transform.World;
                var corners = Enumerable.Range(0, 8)
                    .Select(i => Num.Vector3.Transform(new Num.Vector3(i % 2 - 0.5f, i / 2 % 2 - 0.5f, i / 4 - 0.5f), world)).ToArray();
                return new Bounds
                {
                    min = Vector3.Of(corners.Aggregate(Num.Vector3.Min)),
                    max = Vector3.Of(corners.Aggregate(Num.Vector3.Max))
                };
            }
        }
    }

    public class Shader
    {
        public string name;
        /// <summary>
        /// Find always returns a new shader with the given name here, unlike Unity, which returns
        /// null when no shader of that name exists.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material
    {
        public Shader shader;
        public Texture mainTexture;
        public Material(Shader shader) => this.shader = shader;
        public Material(Material source) : this(source.shader) => mainTexture = source.mainTexture;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Texture2D : Texture
    {
        byte[] png;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Takes a PNG, reading its size from the header.
        public bool LoadImage(byte[] data)
        {
            // Only data that starts with a PNG signature is accepted here, and only the size is
            // read from its header. Unity's LoadImage also takes JPG data and decodes the pixels.
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = BigEndian(data, 16);
            height = BigEndian(data, 20);
            png = data;
            return true;
        }

        // The loaded PNG, or a blank one of this texture's size.
        public byte[] EncodeToPNG()
        {
            if (png != null) return png;
            var rows = new MemoryStream();
            using (var z = new ZLibStream(rows, CompressionLevel.Optimal, true))
                z.Write(new byte[(width * 4 + 1) * height]);
            var file = new MemoryStream();
            file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            WriteBigEndian(header, 0, width);
            WriteBigEndian(header, 4, height);
            header[8] = 8;
            header[9] = 6;
            Chunk(file, "IHDR", header);
            Chunk(file, "IDAT", rows.ToArray());
            Chunk(file, "IEND", new byte[0]);
            return file.ToArray();
        }

        static int BigEndian(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];

        static void WriteBigEndian(byte[] b, int i, int value)
        {
            for (int k = 0; k < 4; k++) b[i + k] = (byte)(value >> (24 - 8 * k));
        }

        static void Chunk(Stream file, string type, byte[] data)
        {
            var body = type.Select(ch => (byte)ch).Concat(data).ToArray();
            var crc = 0xFFFFFFFFu;
            foreach (var b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            var numbers = new byte[8];
            WriteBigEndian(numbers, 0, data.Length);
            WriteBigEndian(numbers, 4, (int)~crc);
            file.Write(numbers, 0, 4);
            file.Write(body);
            file.Write(numbers, 4, 4);
        }
    }

    // A perspective camera over the screen, looking along +z when unturned.
    public class Camera : Component
    {
        public float fieldOfView = 60;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float TanHalf => Mathf.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
        float Aspect => (float)Screen.width / Screen.height;

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(Screen.width / 2f * (1 + v.x / (v.z * TanHalf * Aspect)), Screen.height / 2f * (1 + v.y / (v.z * TanHalf)), v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation * FromScreen(p, p.z);

        public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = transform.position, direction = transform.rotation * FromScreen(p, 1) };

        Vector3 FromScreen(Vector3 p, float depth) =>
            new Vector3((p.x * 2 / Screen.width - 1) * TanHalf * Aspect * depth, (p.y * 2 / Screen.height - 1) * TanHalf * depth, depth);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public static class Physics
    {
        // The nearest box collider of an active object that the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            var nearest = float.MaxValue;
            // Only box colliders are hit here, each one a unit cube in its object's space, while
            // Unity's Raycast tests every collider type at its set size.
            foreach (var go in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider>() != null))
            {
                Num.Matrix4x4.Invert(go.transform.World, out var toLocal);
                var o = Num.Vector3.Transform(ray.origin.N, toLocal);
                var d = Num.Vector3.TransformNormal(ray.direction.N, toLocal);
                float enter = 0, exit = nearest;
                foreach (var (oi, di) in new[] { (o.X, d.X), (o.Y, d.Y), (o.Z, d.Z) })
                {
                    float a = (-0.5f - oi) / di, b = (0.5f - oi) / di;
                    enter = Math.Max(enter, Math.Min(a, b));
                    exit = Math.Min(exit, Math.Max(a, b));
                }
                if (enter > exit) continue;
                nearest = enter;
                hit = new RaycastHit { point = ray.origin + ray.direction * enter, transform = go.transform };
            }
            return nearest < float.MaxValue;
        }
    }
}
