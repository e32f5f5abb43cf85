/*
 * Builds a fixed-size About dialog in code: a label showing the application's product name and
 * version above an OK button that closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aboutbox
{
	///<summary>
	/// Help > About: the program's name and version, and an OK button that closes the box
	///</summary>
	public class AboutBox1 : Form
	{
		private Label lblProduct;
		private Button cmdOK;

		public AboutBox1()
		{
			// Product line
			//______________________________________________________________________________
			lblProduct = new Label();
			lblProduct.Location = new Point(12, 12);
			lblProduct.Size = new Size(260, 40);
			// The newline splits name and version over two lines, which the 40-pixel-high label
			// leaves room for.
			lblProduct.Text = Application.ProductName + "\nVersion " + Application.ProductVersion;

			// Close button
			//______________________________________________________________________________
			cmdOK = new Button();
			cmdOK.Location = new Point(197, 60);
			cmdOK.Size = new Size(75, 23);
			cmdOK.Text = "&OK";
			cmdOK.Click += new System.EventHandler(cmdOK_Click);

			Controls.Add(lblProduct);
			Controls.Add(cmdOK);
			// Pressing Enter clicks OK, so the dialog can also be closed from the keyboard.
			AcceptButton = cmdOK;
			ClientSize = new Size(284, 95);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About";
		} //End function AboutBox1

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Close();
		} //End function cmdOK_Click
	}
}
