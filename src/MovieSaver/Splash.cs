using System;
using System.Windows.Forms;

namespace MovieSaver
{
	/// <summary>
	/// The start screen that FormMovieSaver.DoSplash shows for three seconds.
	/// </summary>
	public partial class Splash : Form
	{
		public Splash()
		{
			InitializeComponent();
		}
	}
}
