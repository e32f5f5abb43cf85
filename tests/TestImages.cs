/*
 * Generates one-colour test bitmaps on disk and deletes them, along with their folder, on dispose.
 */
using System;
using System.IO;

namespace FlatFieldProject.Tests
{
	/// <summary>
	/// Writes small uncompressed 24-bit bitmaps of one colour, rows padded with zeros to four
	/// bytes, into a temp folder of its own.
	/// </summary>
	public class TestImages : IDisposable
	{
		/// <summary>
		/// A GUID in the name gives every instance its own folder, so tests running in parallel do
		/// not collide.
		/// </summary>
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "ffc-" + Guid.NewGuid().ToString("N"));

		public TestImages()
		{
			Directory.CreateDirectory(Folder);
		}

		public string Write(string name, int width, int height, byte blue, byte green, byte red, string signature = "BM")
		{
			string path = Path.Combine(Folder, name);
			// The stride is rounded up to a multiple of four: width 5 gives (15 + 3) / 4 * 4 = 16.
			int row = (width * 3 + 3) / 4 * 4;
			using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
			{
				// Only the first two characters of signature are written, which lets tests produce
				// a header with the wrong file type.
				bw.Write((byte)signature[0]); bw.Write((byte)signature[1]);
				bw.Write((uint)(54 + row * height)); bw.Write((ushort)0); bw.Write((ushort)0); bw.Write((uint)54);
				bw.Write((uint)40); bw.Write((uint)width); bw.Write((uint)height); bw.Write((ushort)1); bw.Write((ushort)24);
				bw.Write((uint)0); bw.Write((uint)(row * height)); bw.Write((uint)2835); bw.Write((uint)2835); bw.Write((uint)0); bw.Write((uint)0);
				for (int i = 0; i < width * height; i++)
				{
					bw.Write(blue); bw.Write(green); bw.Write(red);
					// Padding follows the last pixel of each row.
					if (i % width == width - 1)
						for (int pad = width * 3; pad < row; pad++)
							bw.Write((byte)0);
				}
			}
			return path;
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}
}
