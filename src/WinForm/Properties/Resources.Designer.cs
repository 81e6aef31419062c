namespace WinForm.Properties
{
	/// <summary>
	/// Strongly typed access to Properties/Resources.resx, with only the images the form uses.
	/// </summary>
	internal class Resources
	{
		private static readonly System.Resources.ResourceManager resourceMan =
			new System.Resources.ResourceManager("WinForm.Properties.Resources", typeof(Resources).Assembly);

		internal static System.Drawing.Bitmap excel
		{
			get { return (System.Drawing.Bitmap)resourceMan.GetObject("excel"); }
		}
	}
}
