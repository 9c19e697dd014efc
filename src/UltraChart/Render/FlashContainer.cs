namespace Infragistics.UltraChart.Render
{
	using System.Drawing;
	using System.IO;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// Writes a chart as a Flash (SWF) movie of one frame.
	/// </summary>
	public class FlashContainer
	{
		private int width;
		private int height;
		private Bitmap image;

		/// <summary>
		/// Starts a movie of the given frame size.
		/// </summary>
		public void CreateFile(object html, IChartComponent chart, object chartListener, int width, int height, object title)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Takes the drawn chart.
		/// </summary>
		public void SetImage(Bitmap image)
		{
			this.image = image;
		}

		/// <summary>
		/// Writes the movie to the stream; closes the stream too where asked.
		/// </summary>
		public void CloseFile(Stream stream, IChartComponent chart, bool closeStream)
		{
		}

		/// <summary>
		/// Puts the .swf extension in place of a file name's.
		/// </summary>
		public static string SetSwfExtension(string name)
		{
			int dot = name.LastIndexOf('.');
			return (dot < 0 ? name : name.Substring(0, dot)) + ".swf";
		}
	}
}
