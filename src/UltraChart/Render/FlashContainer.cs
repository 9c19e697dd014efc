namespace Infragistics.UltraChart.Render
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.IO.Compression;
	using System.Runtime.InteropServices;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// Writes a chart as a Flash (SWF) movie of one frame.
	/// </summary>
	public class FlashContainer
	{
		#region Fields

		private int width;
		private int height;
		private Bitmap image;

		#endregion //Fields

		#region Methods

		/// <summary>
		/// Starts a movie of the given frame size.
		/// </summary>
		public void CreateFile(object html, IChartComponent chart, object chartListener, int width, int height, object title)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Takes the drawn chart.
		/// </summary>
		public void SetImage(Bitmap image)
		{
			this.image = image;
		}

		/// <summary>
		/// Writes the movie to the stream: the drawn chart as a bitmap filling the frame; closes the stream too where asked.
		/// </summary>
		public void CloseFile(Stream stream, IChartComponent chart, bool closeStream)
		{
			int w = this.width * 20, h = this.height * 20, n = BitCount(System.Math.Max(w, h));
			byte[] frame = Bits(5, n, n, 0, n, w, n, 0, n, h);
			MemoryStream body = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(body);
			BinaryWriter tags = new BinaryWriter(new MemoryStream());

			// DefineBitsLossless2: bitmap 1, 32-bit ARGB.
			writer.Write((ushort)1);
			writer.Write((byte)5);
			writer.Write((ushort)this.image.Width);
			writer.Write((ushort)this.image.Height);
			writer.Write(this.Zlib());
			Tag(tags, 36, body);

			// DefineShape: shape 2, the frame clockwise, filled by bitmap 1 clipped and scaled to twips.
			writer.Write((ushort)2);
			writer.Write(frame);
			writer.Write(new byte[] { 1, 0x41, 1, 0 });
			writer.Write(Bits(1, 1, 5, 22, 22, 20 << 16, 22, 20 << 16, 1, 0, 5, 0));
			writer.Write((byte)0);
			List<int> shape = new List<int> { 4, 1, 4, 0, 6, 4, 1, 1 };
			foreach (int[] edge in new int[][] { new[] { 0, w }, new[] { 1, h }, new[] { 0, -w }, new[] { 1, -h } })
			{
				shape.AddRange(new[] { 2, 3, 4, n - 2, 1, 0, 1, edge[0], n, edge[1] });
			}
			shape.AddRange(new[] { 6, 0 });
			writer.Write(Bits(shape.ToArray()));
			Tag(tags, 2, body);

			// PlaceObject2: shape 2 at depth 1; ShowFrame; End.
			writer.Write(new byte[] { 2, 1, 0, 2, 0 });
			Tag(tags, 26, body);
			Tag(tags, 1, body);
			Tag(tags, 0, body);

			MemoryStream movie = (MemoryStream)tags.BaseStream;
			BinaryWriter file = new BinaryWriter(stream);
			file.Write(new byte[] { (byte)'F', (byte)'W', (byte)'S', 8 });
			file.Write((uint)(12 + frame.Length + movie.Length));
			file.Write(frame);
			file.Write(new byte[] { 0, 12, 1, 0 });
			file.Write(movie.ToArray());
			file.Flush();
			if (closeStream)
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Puts the .swf extension in place of a file name's.
		/// </summary>
		public static string SetSwfExtension(string name)
		{
			int dot = name.LastIndexOf('.');
			return (dot < 0 ? name : name.Substring(0, dot)) + ".swf";
		}

		// The image's pixels as ARGB rows, in a zlib stream.
		private byte[] Zlib()
		{
			Rectangle rect = new Rectangle(0, 0, this.image.Width, this.image.Height);
			BitmapData data = this.image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			byte[] pixels = new byte[rect.Width * rect.Height * 4];
			for (int y = 0; y < rect.Height; y++)
			{
				Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * rect.Width * 4, rect.Width * 4);
			}
			this.image.UnlockBits(data);
			uint a = 1, b = 0;
			for (int i = 0; i < pixels.Length; i++)
			{
				if (i % 4 == 0)
				{
					System.Array.Reverse(pixels, i, 4);
				}
				a = (a + pixels[i]) % 65521;
				b = (b + a) % 65521;
			}
			MemoryStream zlib = new MemoryStream();
			zlib.Write(new byte[] { 0x78, 0x9C }, 0, 2);
			using (DeflateStream deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
			{
				deflate.Write(pixels, 0, pixels.Length);
			}
			zlib.Write(new byte[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);
			return zlib.ToArray();
		}

		// Writes the body as a tag of the given code, and empties it.
		private static void Tag(BinaryWriter tags, int code, MemoryStream body)
		{
			int length = (int)body.Length;
			tags.Write((ushort)(code << 6 | System.Math.Min(length, 63)));
			if (length >= 63)
			{
				tags.Write(length);
			}
			tags.Write(body.ToArray());
			body.SetLength(0);
		}

		// The bits of a signed number up to the given one.
		private static int BitCount(int max)
		{
			int n = 1;
			while (1 << (n - 1) <= max)
			{
				n++;
			}
			return n;
		}

		// Packs (bit count, value) pairs, most significant bit first, into whole bytes.
		private static byte[] Bits(params int[] fields)
		{
			List<byte> bytes = new List<byte>();
			int bit = 0;
			for (int i = 0; i < fields.Length; i += 2)
			{
				for (int j = fields[i] - 1; j >= 0; j--, bit++)
				{
					if (bit % 8 == 0)
					{
						bytes.Add(0);
					}
					bytes[bytes.Count - 1] |= (byte)((fields[i + 1] >> j & 1) << (7 - bit % 8));
				}
			}
			return bytes.ToArray();
		}

		#endregion //Methods
	}
}
