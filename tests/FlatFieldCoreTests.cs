/*
 * Runs FlatFieldCore end to end on tiny generated bitmaps and checks every output pixel and pad
 * byte. Each test builds a fresh engine and extracts its flat and dark references before the raw
 * file is set. It then points ProFile at a new output and calls one of the process methods, or the
 * batch method for a numbered sequence. A progress handler adds up the steps the engine reports. A
 * small subclass exposes the worker message flag so message handling can be checked directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FlatFieldProjectComm;
using FlatFieldProjectCore;
using Xunit;

namespace FlatFieldProject.Tests
{
	/// <summary>
	/// Drives FlatFieldCore as frmMain does. Flat (B,G,R) 200,100,250, dark 20 on every channel
	/// and raw 110,60,160 give luminance results 158,70,247 with automatic gain, 116,46,187 with
	/// manual gain 0.5, contrast 1.5 and brightness -20, and per-channel results 91,204,86. The
	/// width of 5 pads every row with one byte.
	/// </summary>
	public class FlatFieldCoreTests : IDisposable
	{
		/// <summary>
		/// Row is the padded stride: 5 pixels take 15 bytes, rounded up to 16, which matches the
		/// formula in TestImages.Write.
		/// </summary>
		const int W = 5, H = 4, Row = 16;
		readonly TestImages Images = new TestImages();
		readonly string Flat, Dark, Raw;
		/// <summary>
		/// Sum of the step counts passed to the progress event; xUnit creates a new instance for
		/// each test, so it starts at zero every time.
		/// </summary>
		int Steps;

		public FlatFieldCoreTests()
		{
			Flat = Images.Write("flat.bmp", W, H, 200, 100, 250);
			Dark = Images.Write("dark.bmp", W, H, 20, 20, 20);
			Raw = Images.Write("raw.bmp", W, H, 110, 60, 160);
		}

		public void Dispose()
		{
			Images.Dispose();
		}

		FlatFieldCore Engine()
		{
			FlatFieldCore core = new FlatFieldCore(2);
			core.FlatFile = Flat;
			core.DarkFile = Dark;
			// Extraction must report success or the test stops here.
			Assert.True(core.FlatFieldExtact());
			Assert.True(core.DarkRefExtact());
			core.RawFile = Raw;
			core.FFC_Progress_Event += new FlatFieldCore.FFC_Progress(iSteps => Steps += iSteps);
			return core;
		}

		void AssertImage(string path, byte blue, byte green, byte red)
		{
			byte[] data = File.ReadAllBytes(path);
			// The output keeps the raw image's 54-byte header unchanged, so only the pixel data
			// may differ.
			Assert.Equal(File.ReadAllBytes(Raw).Take(54), data.Take(54));
			Assert.Equal(54 + Row * H, data.Length);
			for (int i = 0; i < W * H; i++)
				Assert.Equal(new byte[] { blue, green, red }, data.Skip(54 + i / W * Row + i % W * 3).Take(3));
			for (int y = 0; y < H; y++)
				Assert.Equal(0, data[54 + y * Row + W * 3]);
		}

		[Fact]
		public void SingleLuminanceFollowsAutomaticAndManualGain()
		{
			FlatFieldCore core = Engine();
			core.ProFile = Path.Combine(Images.Folder, "auto.bmp");
			Assert.True(core.Process1L());
			AssertImage(core.ProFile, 158, 70, 247);
			Assert.Equal(1, Steps);

			core.ManualCalibration = true;
			core.GainValue = 0.5f;
			core.ContrastValue = 1.5f;
			core.BrightnessValue = -20;
			core.ProFile = Path.Combine(Images.Folder, "manual.bmp");
			Assert.True(core.Process1L());
			AssertImage(core.ProFile, 116, 46, 187);
		}

		[Fact]
		public void PerChannelAndFromDiskPaths()
		{
			FlatFieldCore core = Engine();
			core.ProFile = Path.Combine(Images.Folder, "1b.bmp");
			Assert.True(core.Process1B());
			AssertImage(core.ProFile, 91, 204, 86);

			core.ProFile = Path.Combine(Images.Folder, "0b.bmp");
			Assert.True(core.Process0B());
			AssertImage(core.ProFile, 91, 204, 86);

			core.ProFile = Path.Combine(Images.Folder, "0l.bmp");
			Assert.True(core.Process0L());
			AssertImage(core.ProFile, 158, 70, 247);

			// Raw equal to flat gives 256 at manual gain 1, which saturates.
			core.ManualCalibration = true;
			core.RawFile = Flat;
			core.ProFile = Path.Combine(Images.Folder, "white0b.bmp");
			Assert.True(core.Process0B());
			AssertImage(core.ProFile, 255, 255, 255);
			core.ProFile = Path.Combine(Images.Folder, "white1b.bmp");
			Assert.True(core.Process1B());
			AssertImage(core.ProFile, 255, 255, 255);
		}

		[Fact]
		public void ProcessCheckNeedsRawAndMatchingReferences()
		{
			FlatFieldCore core = new FlatFieldCore(2);
			Assert.False(core.ProcessCheck(false));

			core = Engine();
			Assert.True(core.ProcessCheck(false));
			// Swapping in a flat file of twice the width makes the check fail without any new
			// extraction.
			core.FlatFile = Images.Write("wide.bmp", W * 2, H, 200, 200, 200);
			Assert.False(core.ProcessCheck(false));

			core = Engine();
			core.DarkFile = Images.Write("tall.bmp", W, H * 2, 20, 20, 20);
			Assert.False(core.ProcessCheck(false));
		}

		[Theory]
		[InlineData(true, 160, 158, 70, 247)]
		[InlineData(false, 160, 91, 204, 86)]
		[InlineData(true, 200, 158, 70, 255)]
		public void BatchWritesEverySequenceFile(bool greyMode, byte rawRed, byte blue, byte green, byte red)
		{
			string[] names = { "img_001.bmp", "img_002.bmp", "img_003.bmp" };
			foreach (string name in names)
				Images.Write(name, W, H, 110, 60, rawRed);
			string dest = Directory.CreateDirectory(Path.Combine(Images.Folder, "out")).FullName;

			Engine().HT_ProcessCore(Path.Combine(Images.Folder, names[0]), dest, '_', 3, greyMode);

			Assert.Equal(3, Steps);
			Stopwatch clock = Stopwatch.StartNew();
			// Polls every 50 ms, for up to 20 seconds, until each output exists at its full size
			// of 54 + 16 * 4 = 118 bytes, since the files are read only after the batch call has
			// returned.
			while (!names.All(name => File.Exists(Path.Combine(dest, name)) && new FileInfo(Path.Combine(dest, name)).Length == 54 + Row * H) && clock.ElapsedMilliseconds < 20000)
				Thread.Sleep(50);
			foreach (string name in names)
				AssertImage(Path.Combine(dest, name), blue, green, red);
		}

		class MessageProbe : FlatFieldCore
		{
			public MessageProbe() : base(2) {}
			/// <summary>
			/// Exposes HT_Message_Rx so the test can read it from outside FlatFieldCore.
			/// </summary>
			public bool Received => HT_Message_Rx;
		}

		[Fact]
		public void WorkerMessagesReleaseTheWaitOnlyWhenComplete()
		{
			MessageProbe probe = new MessageProbe();
			probe.Process_Mess(FlatFieldThread.FFT_NUM.Pro1, Command_Messages.MESS_Pro_Check + Command_Messages.STR_TRUE);
			Assert.False(probe.Received);
			probe.Process_Mess(FlatFieldThread.FFT_NUM.Pro1, Command_Messages.MESS_File_Complete + Command_Messages.STR_TRUE);
			Assert.True(probe.Received);
		}
	}
}
