using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// Simple test window with text boxes, a label and three buttons.
	/// </summary>
	public class TestForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox textData;
		/// <summary>
		/// Stays null because InitializeComponent creates nothing, so no child control is
		/// registered for disposal.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TestForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// components stays null, so the form's own cleanup is all there is to run.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		private void button2_Click(object sender, System.EventArgs e)
		{
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
		}
		private void button3_Click(object sender, System.EventArgs e)
		{

		}

		public void RefreshTextbox()
		{
		}

		/// <summary>
		/// The getter always returns null and the setter discards the value, so text written here
		/// cannot be read back.
		/// </summary>
		public string TextData
		{
			get 
			{
				return null;
			}
			set
			{
			}
		}

	}
}
