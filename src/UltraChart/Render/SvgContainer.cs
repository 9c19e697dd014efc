namespace Infragistics.UltraChart.Render
{
	using System.IO;
	using System.Text;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// Writes a chart as an SVG document.
	/// </summary>
	public class SvgContainer
	{
		private StreamWriter writer;

		/// <summary>
		/// Opens an SVG document of the given size on the stream.
		/// </summary>
		public void CreateFile(Stream stream, object html, IChartComponent chart, object chartListener, int width, int height, object title, object scripts)
		{
			this.writer = new StreamWriter(stream, new UTF8Encoding(false));
			this.writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			this.writer.WriteLine("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + width + "\" height=\"" + height + "\" viewBox=\"0 0 " + width + " " + height + "\">");
			this.writer.WriteLine("<rect width=\"" + width + "\" height=\"" + height + "\" fill=\"white\"/>");
			// As GDI+ draws here: a line on a whole coordinate fills one pixel.
			this.writer.WriteLine("<g transform=\"translate(0.5 0.5)\">");
		}

		/// <summary>
		/// Writes the primitives of a scene.
		/// </summary>
		public void Write(SceneGraph scene)
		{
			for (int i = 0; i < scene.Count; i++)
			{
				scene[i].WriteSvg(this.writer, "p" + i);
			}
		}

		/// <summary>
		/// Closes the document; closes the stream too where asked.
		/// </summary>
		public void CloseFile(bool closeStream)
		{
			this.writer.WriteLine("</g></svg>");
			this.writer.Flush();
			if (closeStream)
			{
				this.writer.Close();
			}
		}

		/// <summary>
		/// Puts the .svg extension in place of a file name's.
		/// </summary>
		public static string SetSvgExtension(string name)
		{
			int dot = name.LastIndexOf('.');
			return (dot < 0 ? name : name.Substring(0, dot)) + ".svg";
		}
	}
}
