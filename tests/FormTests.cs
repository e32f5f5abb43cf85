using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FlatFieldProjectCore;
using Main;
using Xunit;

namespace FlatFieldProject.Tests
{
	/// <summary>
	/// Drives frmMain as a user does, on its own shown window. A timer answers each dialog the
	/// form opens: a file or folder dialog with the path the test picked, or Cancel when it picked
	/// none, and a message box with OK, keeping its caption.
	/// </summary>
	public class FormTests : IDisposable
	{
		const int W = 5, H = 3;
		readonly TestImages Images = new TestImages();
		readonly frmMain Form = new frmMain();
		readonly System.Windows.Forms.Timer Answer = new System.Windows.Forms.Timer { Interval = 200 };
		readonly List<string> Messages = new List<string>();
		List<Form> Settled = new List<Form>();
		string Pick;

		public FormTests()
		{
			Answer.Tick += (sender, e) =>
			{
				// A dialog is answered on the tick after the one that first finds it open, once it
				// has settled: Mono's file dialog can hang on a Cancel that comes at once.
				List<Form> open = Application.OpenForms.Cast<Form>().Where(dialog => dialog != Form).ToList();
				foreach (Form dialog in open.Where(Settled.Contains))
				{
					bool message = dialog.GetType().Name == "MessageBoxForm";
					if (message)
						Messages.Add(dialog.Text);
					(message || Pick != null ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
				}
				Settled = open.Except(Settled).ToList();
			};
			Form.Show();
			Answer.Start();
		}

		public void Dispose()
		{
			Answer.Stop();
			Form.Dispose();
			Images.Dispose();
		}

		T Get<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		void Click(string button, string pick = null)
		{
			Pick = pick;
			if (pick != null)
			{
				Get<OpenFileDialog>("ofdFileOpen").FileName = pick;
				Get<FolderBrowserDialog>("fbdDestination").SelectedPath = pick;
			}
			Get<Button>(button).PerformClick();
		}

		void AssertCorrected(string path)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!(File.Exists(path) && new FileInfo(path).Length == 54 + 16 * H) && clock.ElapsedMilliseconds < 20000)
				Thread.Sleep(50);
			Assert.Equal(new byte[] { 158, 70, 247 }, File.ReadAllBytes(path).Skip(54).Take(3));
		}

		[Fact]
		public void SingleWritesIntoFFCAndDisplaysSurviveACancelledDialog()
		{
			Get<RadioButton>("rbFlatField").Checked = true;
			Click("cmdFFOpen");
			Get<RadioButton>("rbDarkRef").Checked = true;
			Click("cmdDarkOpen");
			Assert.Null(Get<PictureBox>("pbOutput").Image);

			Click("cmdFFOpen", Images.Write("flat.bmp", W, H, 200, 100, 250));
			Click("cmdDarkOpen", Images.Write("dark.bmp", W, H, 20, 20, 20));
			Click("cmdSingleRaw", Images.Write("raw.bmp", W, H, 110, 60, 160));
			Click("cmdProcess");
			Click("cmdProcess");

			AssertCorrected(Path.Combine(Images.Folder, "FFC", "raw.bmp"));
			Assert.True(Get<RadioButton>("rbResult").Checked);
			Assert.Equal(W, Get<PictureBox>("pbOutput").Image.Width);
			Assert.Empty(Messages);
		}

		[Fact]
		public void BatchRunsTheChosenSourceAndUnlocksAfterBadBoxes()
		{
			string dest = Directory.CreateDirectory(Path.Combine(Images.Folder, "out")).FullName;
			Click("cmdFFOpen", Images.Write("flat.bmp", W, H, 200, 100, 250));
			Get<RadioButton>("rbBatch").Checked = true;
			Click("cmdSourceRaw", Images.Write("img_001.bmp", W, H, 110, 60, 160));
			Images.Write("img_002.bmp", W, H, 110, 60, 160);
			Click("cmdDestRaw", dest);
			// The dark reference is picked last, through the same file dialog as the source.
			Click("cmdDarkOpen", Images.Write("dark.bmp", W, H, 20, 20, 20));
			Get<TextBox>("txtFiles").Text = "2";
			Click("cmdProcess");

			AssertCorrected(Path.Combine(dest, "img_001.bmp"));
			AssertCorrected(Path.Combine(dest, "img_002.bmp"));
			Assert.Empty(Messages);

			Get<TextBox>("txtFiles").Text = "";
			Click("cmdProcess");
			Assert.Equal(new[] { "Processing: FAILED" }, Messages);
			Assert.True(Get<Button>("cmdProcess").Enabled);

			Get<TextBox>("txtFiles").Text = "2";
			Get<TextBox>("txtMarker").Text = "";
			Click("cmdProcess");
			Assert.Equal("Error HT_Error", Messages.Last());
			Assert.True(Get<Button>("cmdProcess").Enabled);
		}

		[Fact]
		public void GainAndContrastPutBackTextThatIsNoNumber()
		{
			Get<CheckBox>("cbManualCal").Checked = true;
			TextBox gain = Get<TextBox>("txtGain");
			TextBox contrast = Get<TextBox>("txtContrast");
			gain.Text = "0.5";
			gain.Text = "-";
			contrast.Text = "2";
			contrast.Text = "x";

			Assert.Equal("0.5", gain.Text);
			Assert.Equal("2", contrast.Text);
			Assert.Equal(0.5f, Get<FlatFieldCore>("Project").GainValue);
			Assert.Equal(2f, Get<FlatFieldCore>("Project").ContrastValue);
		}
	}
}
