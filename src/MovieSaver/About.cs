/*
 * Sets the dialog's labels when it is built, from the running assembly's product and company
 * attributes and its version, and takes the OK caption from WinFormStrings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MovieSaver
{
	/// <summary>
	/// Shows product, version and company from the program's assembly attributes.
	/// </summary>
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();

			Assembly oAssembly = Assembly.GetExecutingAssembly();
			label_Product.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyProductAttribute))).Product;
			label_Version.Text = "Version " + oAssembly.GetName().Version.ToString();
			label_Company.Text = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyCompanyAttribute))).Company;
			button_OK.Text = WinFormStrings.TXT_FORM_OK;
		}
	}
}
