/*
 * Checks smaller pieces on their own. These are the bitmap header reader, run on a generated file
 * and on the same bytes in memory, a worker's handling of commands addressed to it or to another
 * worker, and the little-endian stream readers.
 */
using System.IO;
using AddonExtensions;
using BitmapHeader;
using FlatFieldProjectComm;
using FlatFieldProjectCore;
using Xunit;

namespace FlatFieldProject.Tests
{
	public class PartsTests
	{
		[Fact]
		public void HeaderReadsFromFileAndMemory()
		{
			using (TestImages images = new TestImages())
			{
				string good = images.Write("good.bmp", 8, 4, 1, 2, 3);
				Windows3XHeader header = new Windows3XHeader(good);
				Assert.Equal("good.bmp", header.FileName);
				Assert.Equal(0x4D42, header.Header.ImageFileType);
				// An 8-pixel row takes 24 bytes and needs no padding, so the pixel data is 4 * 24
				// = 96 bytes after the 54-byte header.
				Assert.Equal(54u + 96u, header.FileSize);
				Assert.Equal(54u, header.DataOffset);
				Assert.Equal(8u, header.ImageWidth);
				Assert.Equal(4u, header.ImageHeight);
				Assert.Equal(24, header.BitsPerPixel);
				Assert.Equal(96u, header.SizeOfBitmap);
				Assert.True(header.IsBitmapValid(true));

				Windows3XHeader memory = new Windows3XHeader(new MemoryStream(File.ReadAllBytes(good)));
				// Headers read from a file and from a stream compare equal.
				Assert.True(memory.Header == header.Header);
				Assert.True(memory.InfoHeader == header.InfoHeader);
				Assert.True(memory.IsBitmapValid(true));

				Assert.False(new Windows3XHeader(images.Write("sign.bmp", 8, 4, 1, 2, 3, "XX")).IsBitmapValid(true));
				// This file has the same bytes as good.bmp, but the validity check still fails for
				// this name.
				Assert.False(new Windows3XHeader(images.Write("name.txt", 8, 4, 1, 2, 3)).IsBitmapValid(true));
			}
		}

		[Fact]
		public void WorkerTakesOnlyItsOwnCommands()
		{
			FlatFieldThread worker = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro2);
			// Each command is its prefix followed by the value as text.
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro2, Command_Messages.CMD_ADJ_Brightness + "12");
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro2, Command_Messages.CMD_ADJ_Contrast + "1.5");
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro2, Command_Messages.CMD_ADJ_Calibration + "0.75");
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro2, Command_Messages.CMD_ADJ_Man_Cal + Command_Messages.STR_TRUE);
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro2, Command_Messages.CMD_ADJ_Alerts + Command_Messages.STR_TRUE);
			Assert.Equal(12f, worker.BrightnessValue);
			Assert.Equal(1.5f, worker.ContrastValue);
			Assert.Equal(0.75f, worker.GainValue);
			Assert.True(worker.ManualCalibration);
			Assert.True(worker.AlertFlags);

			// Commands addressed to Pro1 leave this Pro2 worker's values as they were.
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro1, Command_Messages.CMD_ADJ_Brightness + "99");
			worker.Process_Com(FlatFieldThread.FFT_NUM.Pro1, Command_Messages.CMD_ADJ_Man_Cal + Command_Messages.STR_FALSE);
			Assert.Equal(12f, worker.BrightnessValue);
			Assert.True(worker.ManualCalibration);
		}

		[Fact]
		public void StreamValuesReadLeastSignificantByteFirst()
		{
			MemoryStream data = new MemoryStream(new byte[] { 0x34, 0x12, 0x78, 0x56, 0x34, 0x12 });
			Assert.Equal(0x1234, MemoryStreamExtensions.ReadUInt16(data));
			// The second read starts at the third byte, so each read advances the stream position.
			Assert.Equal(0x12345678u, MemoryStreamExtensions.ReadUInt32(data));
		}
	}
}
