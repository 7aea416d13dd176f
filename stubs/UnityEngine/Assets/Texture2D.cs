// Stand-in for UnityEngine.Texture, Texture2D, RenderTexture and Sprite: textures hold their pixels in memory;
// PNG is encoded and decoded for real (8-bit RGB/RGBA), other images load as a blank 2x2 texture.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, ETC_RGB4 = 34 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] m_Pixels;
        int m_Width, m_Height;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// mipChain is ignored, unlike Unity: no mip levels are kept.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            format = textureFormat;
            Resize(width, height);
        }

        public TextureFormat format { get; private set; }
        public override int width { get { return m_Width; } set { } }
        public override int height { get { return m_Height; } set { } }

        void Resize(int w, int h)
        {
            m_Width = w;
            m_Height = h;
            m_Pixels = new Color[w * h];
        }

        int Index(int x, int y) => Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1);

        /// <summary>
        /// Unity clamps or repeats out-of-range coordinates by the texture's wrap mode; here they
        /// always clamp, so (-3, 5) on a 2x2 texture reads index 1*2+0, pixel (0, 1).
        /// </summary>
        public Color GetPixel(int x, int y) => m_Pixels.Length == 0 ? default(Color) : m_Pixels[Index(x, y)];
        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color;
        }
        public Color[] GetPixels() => (Color[])m_Pixels.Clone();
        public void SetPixels(Color[] colors) => Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length));
        /// <summary>
        /// Unity uploads the pixels to the GPU here; with nothing rendered, the Apply and Compress
        /// overloads do nothing and the format stays as constructed.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public void Compress(bool highQuality) { }

        // Nothing is rendered, so the screen reads back black.
        public void ReadPixels(Rect source, int destX, int destY) => ReadPixels(source, destX, destY, true);
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
        }

        // PNG gets its size and pixels; any other image is taken as a blank 2x2 texture, as its format is not read here.
        public bool LoadImage(byte[] data) => LoadImage(data, false);
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0) return false;
            // Unity returns false for bytes it cannot decode; here any non-empty data gives true,
            // and a PNG that is not 8-bit RGB/RGBA or is interlaced keeps its size with every
            // pixel left zero.
            if (!Png.Decode(data, this)) Resize(2, 2);
            return true;
        }

        internal void SetSize(int w, int h) => Resize(w, h);

        public byte[] EncodeToPNG() => Png.Encode(this);
        // No JPEG encoder here: the bytes are a PNG of the same pixels, which image readers take by its signature.
        public byte[] EncodeToJPG() => Png.Encode(this);
        /// <summary>
        /// quality is ignored, unlike Unity, where it sets the JPEG compression level.
        /// </summary>
        public byte[] EncodeToJPG(int quality) => Png.Encode(this);
    }

    public sealed class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            // pivot is given relative to the rect (0..1); Sprite.pivot answers in pixels, as in Unity.
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect => rect;
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
    }

    // PNG: 8-bit RGBA out; 8-bit RGB or RGBA, non-interlaced, in. Rows are stored top first, Unity's y=0 is the bottom.
    internal static class Png
    {
        static readonly byte[] s_Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        static readonly uint[] s_Crc = MakeCrcTable();

        static uint[] MakeCrcTable()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[n] = c;
            }
            return t;
        }

        static uint Crc(byte[] type, byte[] data)
        {
            uint c = 0xFFFFFFFFu;
            foreach (byte b in type) c = s_Crc[(c ^ b) & 0xFF] ^ (c >> 8);
            foreach (byte b in data) c = s_Crc[(c ^ b) & 0xFF] ^ (c >> 8);
            return c ^ 0xFFFFFFFFu;
        }

        static void WriteInt(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v);
        }

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
            WriteInt(s, (uint)data.Length);
            s.Write(t, 0, 4);
            s.Write(data, 0, data.Length);
            WriteInt(s, Crc(t, data));
        }

        static byte ToByte(float f) => (byte)Mathf.Clamp(Mathf.RoundToInt(f * 255f), 0, 255);

        internal static byte[] Encode(Texture2D tex)
        {
            int w = tex.width, h = tex.height;
            MemoryStream raw = new MemoryStream();
            byte[] row = new byte[1 + w * 4];   // filter byte 0, then the row: written whole, as byte-at-a-time deflate takes seconds on a screen
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color c = tex.GetPixel(x, y);
                        row[1 + x * 4] = ToByte(c.r); row[2 + x * 4] = ToByte(c.g); row[3 + x * 4] = ToByte(c.b); row[4 + x * 4] = ToByte(c.a);
                    }
                    z.Write(row, 0, row.Length);
                }
            MemoryStream header = new MemoryStream();
            WriteInt(header, (uint)w);
            WriteInt(header, (uint)h);
            header.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            MemoryStream png = new MemoryStream();
            png.Write(s_Signature, 0, 8);
            WriteChunk(png, "IHDR", header.ToArray());
            WriteChunk(png, "IDAT", raw.ToArray());
            WriteChunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static int ReadInt(byte[] d, int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];

        internal static bool Decode(byte[] d, Texture2D tex)
        {
            if (d.Length < 33) return false;
            for (int i = 0; i < 8; i++) if (d[i] != s_Signature[i]) return false;
            int w = ReadInt(d, 16), h = ReadInt(d, 20), depth = d[24], colorType = d[25], interlace = d[28];
            tex.SetSize(w, h);
            int bpp = colorType == 6 ? 4 : colorType == 2 ? 3 : 0;
            if (depth != 8 || bpp == 0 || interlace != 0) return true;
            MemoryStream idat = new MemoryStream();
            for (int at = 8; at + 8 <= d.Length;)
            {
                int len = ReadInt(d, at);
                string type = System.Text.Encoding.ASCII.GetString(d, at + 4, 4);
                if (type == "IDAT") idat.Write(d, at + 8, len);
                at += 12 + len;
            }
            idat.Position = 0;
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
            byte[] r = raw.ToArray();
            int stride = w * bpp;
            byte[] prev = new byte[stride], cur = new byte[stride];
            for (int row = 0; row < h && (row + 1) * (stride + 1) <= r.Length; row++)
            {
                int filter = r[row * (stride + 1)];
                Array.Copy(r, row * (stride + 1) + 1, cur, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= bpp ? cur[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
                    int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
                    int add = filter == 1 ? a : filter == 2 ? b : filter == 3 ? (a + b) / 2 : filter == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
                    cur[i] = (byte)(cur[i] + add);
                }
                for (int x = 0; x < w; x++)
                    tex.SetPixel(x, h - 1 - row, new Color(cur[x * bpp] / 255f, cur[x * bpp + 1] / 255f, cur[x * bpp + 2] / 255f, bpp == 4 ? cur[x * bpp + 3] / 255f : 1f));
                byte[] t = prev; prev = cur; cur = t;
            }
            return true;
        }
    }
}
