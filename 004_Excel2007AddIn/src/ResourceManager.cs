using System.Drawing;
using System.IO;
using System.Reflection;
using stdole;

namespace Excel2007AddIn
{
	/// <summary>
	/// The ribbon's images: the add-in's embedded image for each id the ribbon XML names, as the
	/// IPictureDisp the ribbon takes.
	/// </summary>
	internal class ResourceManager
	{
		public IPictureDisp GetImage(string id)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Excel2007AddIn.Images." + id + ".png"))
			{
				if (stream == null)
				{
					return null;
				}
				return ConvertImage.Convert(Image.FromStream(stream));
			}
		}

		/// <summary>
		/// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture.
		/// </summary>
		private sealed class ConvertImage : System.Windows.Forms.AxHost
		{
			private ConvertImage() : base(null) { }

			public static IPictureDisp Convert(Image image)
			{
				return (IPictureDisp)GetIPictureDispFromPicture(image);
			}
		}
	}
}
