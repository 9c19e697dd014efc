/*
 * Saves the shared test chart as SVG and as Flash, then checks the output against the scene graph
 * built during the save or against a PNG render. The Flash test parses the SWF container by hand,
 * down to its zlib-compressed bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

/// <summary>
/// The chart saved as SVG and as Flash.
/// </summary>
public class OutputTests
{
	[Fact]
	public void SvgHoldsTheChartsShapesAndTexts()
	{
		XNamespace ns = "http://www.w3.org/2000/svg";
		foreach (ChartType type in Enum.GetValues(typeof(ChartType)))
		{
			UltraChart chart = ChartTestData.Chart(type);
			MemoryStream m = new MemoryStream();
			chart.SaveTo(m, RenderingType.Svg);
			Assert.True(chart.ChartCore.Dirty);
			XElement svg = XDocument.Load(new MemoryStream(m.ToArray())).Root;
			Assert.Equal("400 300", svg.Attribute("width").Value + " " + svg.Attribute("height").Value);
			SceneGraph scene = chart.ChartCore.SceneGraph;
			// Each scene polygon must map to exactly one SVG polygon or polyline.
			Assert.Equal(scene.OfType<Polygon>().Count(), svg.Descendants().Count(e => e.Name == ns + "polygon" || e.Name == ns + "polyline"));
			// Spaces and line breaks are dropped, so only the letters, in order, must match.
			Func<IEnumerable<string>, string> letters = texts => string.Concat(texts).Replace(" ", "").Replace("\n", "");
			Assert.Equal(letters(scene.OfType<Text>().Select(t => t.Value)), letters(svg.Descendants(ns + "text").Select(e => e.Value)));
		}
	}

	[Fact]
	public void SwfShowsTheChartsImageInOneFrame()
	{
		UltraChart chart = ChartTestData.Chart(ChartType.FunnelChart);
		MemoryStream m = new MemoryStream();
		chart.SaveTo(m, RenderingType.Flash);
		Assert.True(chart.ChartCore.Dirty);
		byte[] swf = m.ToArray();
		Assert.Equal("FWS", new string(swf.Take(3).Select(b => (char)b).ToArray()));
		Assert.Equal(swf.Length, BitConverter.ToInt32(swf, 4));
		// The frame rectangle at byte 8 is a 5-bit width n followed by four n-bit fields, so
		// reading starts at bit 69; rect is its byte length, e.g. n = 14 gives (5 + 56 + 7) / 8 =
		// 8.
		int n = swf[8] >> 3, bit = 69, rect = (5 + 4 * n + 7) / 8;
		Func<int> next = () => { int v = 0; for (int i = 0; i < n; i++, bit++) v = v << 1 | swf[bit / 8] >> 7 - bit % 8 & 1; return v; };
		// Values are in twips, 20 per pixel, so 8000 by 6000 is the 400 by 300 chart.
		Assert.Equal(new[] { 0, 8000, 0, 6000 }, new[] { next(), next(), next(), next() });
		// The 2-byte frame rate comes first; the frame count after it must be 1.
		Assert.Equal(1, BitConverter.ToInt16(swf, 10 + rect));
		List<KeyValuePair<int, byte[]>> tags = new List<KeyValuePair<int, byte[]>>();
		for (int at = 12 + rect; at < swf.Length;)
		{
			// The upper 10 bits are the tag code and the lower 6 the length; a length of 63 means
			// a 32-bit length follows.
			int header = BitConverter.ToUInt16(swf, at), length = header & 63;
			at += length == 63 ? 6 : 2;
			length = length == 63 ? BitConverter.ToInt32(swf, at - 4) : length;
			tags.Add(new KeyValuePair<int, byte[]>(header >> 6, swf.Skip(at).Take(length).ToArray()));
			at += length;
		}
		Assert.Equal(new[] { 36, 2, 26, 1, 0 }, tags.Select(t => t.Key));
		Assert.Equal(new byte[] { 1, 0x41, 1, 0 }, tags[1].Value.Skip(2 + rect).Take(4));

		byte[] bitmap = tags[0].Value;
		// Id 1, format 5, width 144 + 256 = 400, height 44 + 256 = 300, then the two zlib header
		// bytes.
		Assert.Equal(new byte[] { 1, 0, 5, 144, 1, 44, 1, 0x78, 0x9C }, bitmap.Take(9));
		MemoryStream pixels = new MemoryStream();
		// Skips those 9 bytes and the 4-byte Adler-32 trailer, leaving raw deflate data.
		new DeflateStream(new MemoryStream(bitmap, 9, bitmap.Length - 13), CompressionMode.Decompress).CopyTo(pixels);
		byte[] argb = pixels.ToArray();
		// Adler-32 over the pixels, compared with the trailer stored big-endian, sum first.
		int a = 1, s = 0;
		foreach (byte b in argb)
		{
			a = (a + b) % 65521;
			s = (s + a) % 65521;
		}
		Assert.Equal(new[] { s >> 8, s & 255, a >> 8, a & 255 }, bitmap.Skip(bitmap.Length - 4).Select(b => (int)b));
		m = new MemoryStream();
		chart.SaveTo(m, ImageFormat.Png);
		Bitmap png = new Bitmap(m);
		for (int i = 0; i < argb.Length; i += 4)
		{
			// ARGB bytes run row by row, so byte i is pixel x = i/4 % 400, y = i/1600.
			Assert.Equal(png.GetPixel(i / 4 % 400, i / 1600).ToArgb(), argb[i] << 24 | argb[i + 1] << 16 | argb[i + 2] << 8 | argb[i + 3]);
		}
	}
}
