/*
 * Draws bound charts through UltraChart and checks the resulting bitmaps and scene graphs. It
 * covers SaveTo by image format, by explicit size and resolution, and by rendering type, as well
 * as drawing onto a caller's Graphics, dirty marking, selection through a DataSourceID, the
 * invalid-data message and smoothing. The last two tests measure the scene graph's data polygons
 * to check slice stacking and histogram bucketing against the five rows of ChartTestData. Images
 * are compared by sampling pixels and counting those that are not white.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

/// <summary>
/// Drawing the chart: through UltraChart, each way an image is had, then the rules the layers rest on.
/// </summary>
public class DrawingTests
{
	/// <summary>
	/// The slice types, drawn as one slice per row; Types adds the histogram, which the shared
	/// drawing test also covers.
	/// </summary>
	public static readonly TheoryData<ChartType> Slices = new TheoryData<ChartType>
	{
		ChartType.FunnelChart, ChartType.FunnelChart3D, ChartType.PyramidChart, ChartType.PyramidChart3D, ChartType.ConeChart3D
	};

	public static readonly TheoryData<ChartType> Types = new TheoryData<ChartType>
	{
		ChartType.FunnelChart, ChartType.FunnelChart3D, ChartType.PyramidChart, ChartType.PyramidChart3D, ChartType.ConeChart3D, ChartType.HistogramChart
	};

	/// <summary>
	/// The stream is not disposed, because a Bitmap made from a stream needs it open for as long as
	/// the Bitmap is used.
	/// </summary>
	private static Bitmap Save(UltraChart chart, ImageFormat format)
	{
		MemoryStream stream = new MemoryStream();
		chart.SaveTo(stream, format);
		return new Bitmap(stream);
	}

	/// <summary>
	/// The data items are polygons with a row of 0 or more, the same ones RenderMap turns into map
	/// areas.
	/// </summary>
	private static Polygon[] Items(UltraChart chart)
	{
		return chart.ChartCore.SceneGraph.OfType<Polygon>().Where(p => p.Row >= 0).ToArray();
	}

	/// <summary>
	/// Samples every second pixel in each direction, a quarter of the image, and counts the pixels
	/// that are not exactly white.
	/// </summary>
	private static int Inked(Bitmap image)
	{
		int inked = 0;
		for (int x = 0; x < image.Width; x += 2)
			for (int y = 0; y < image.Height; y += 2)
				inked += image.GetPixel(x, y).ToArgb() == Color.White.ToArgb() ? 0 : 1;
		return inked;
	}

	[Theory, MemberData(nameof(Types))]
	public void SaveTo_PngAndBmp_DrawTheBoundRowsAtTheSizeAsked(ChartType type)
	{
		UltraChart chart = ChartTestData.Chart(type);
		chart.Width = Unit.Pixel(500);
		chart.Height = Unit.Pixel(320);
		foreach (ImageFormat format in new[] { ImageFormat.Png, ImageFormat.Bmp })
		{
			Bitmap image = Save(chart, format);
			Assert.Equal(new Size(500, 320), image.Size);
			// Of the 500 × 320 / 4 = 40000 sampled pixels, more than a tenth, 4000, must be inked.
			Assert.True(Inked(image) > 500 * 320 / 4 / 10);
		}
		// Each of the five bound rows yields at least one data polygon, and no other row numbers
		// appear.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Items(chart).Select(p => p.Row).Distinct().OrderBy(r => r));
		string[] texts = chart.ChartCore.SceneGraph.OfType<Text>().Select(t => t.Value).ToArray();
		// Every row's name appears within some text in the scene graph.
		Assert.All(new[] { "North", "South", "East", "West", "Centre" }, label => Assert.Contains(texts, t => t.Contains(label)));
	}

	[Fact]
	public void SaveTo_SizeAndResolution_DrawTheChartAtThatSizeAndResolution()
	{
		MemoryStream stream = new MemoryStream();
		// The explicit size overrides the 400 × 300 default, and the resolution is written into
		// the image.
		ChartTestData.Chart(ChartType.PyramidChart).SaveTo(stream, ImageFormat.Png, new Size(640, 480), new SizeF(150, 150));
		Bitmap image = new Bitmap(stream);
		Assert.Equal(new Size(640, 480), image.Size);
		// A point at y 460 lies below the default height of 300, so ink there shows the chart was
		// drawn at 640 × 480 and not just placed on a larger canvas.
		Assert.NotEqual(Color.White.ToArgb(), image.GetPixel(200, 460).ToArgb());
		Assert.Equal(150, image.HorizontalResolution, 0);
	}

	[Fact]
	public void SaveTo_RenderingTypeImage_WritesABitmap()
	{
		MemoryStream stream = new MemoryStream();
		ChartTestData.Chart(ChartType.FunnelChart).SaveTo(stream, RenderingType.Image);
		Bitmap image = new Bitmap(stream);
		// In this overload, RenderingType.Image yields BMP data at the control's default size of
		// 400 × 300.
		Assert.Equal(ImageFormat.Bmp.Guid, image.RawFormat.Guid);
		Assert.Equal(new Size(400, 300), image.Size);
		Assert.True(Inked(image) > 1000);
	}

	[Fact]
	public void RenderPdfFriendlyGraphics_DrawsTheChartOnAGraphics()
	{
		UltraChart chart = ChartTestData.Chart(ChartType.ConeChart3D);
		Bitmap saved = Save(chart, ImageFormat.Png);
		Bitmap drawn = new Bitmap(400, 300), half = new Bitmap(400, 300);
		using (Graphics g = Graphics.FromImage(drawn))
			chart.RenderPdfFriendlyGraphics(g);
		using (Graphics g = Graphics.FromImage(half))
			chart.RenderPdfFriendlyGraphics(g, 200, 150);
		// Drawing onto a Graphics without a size gives exactly the pixels that SaveTo produces as
		// PNG.
		for (int x = 0; x < 400; x++)
			for (int y = 0; y < 300; y++)
				Assert.Equal(saved.GetPixel(x, y), drawn.GetPixel(x, y));
		// With the 200 × 150 size, pixels outside that area stay as the new bitmap's transparent
		// ones, while the top-left part carries the chart.
		Assert.Equal(0, half.GetPixel(300, 200).A);
		Assert.True(Inked(half.Clone(new Rectangle(0, 0, 200, 150), half.PixelFormat)) > 500);
	}

	[Fact]
	public void ChartTypeOrAppearanceChange_MarksTheChartDirty()
	{
		UltraChart chart = ChartTestData.Chart(ChartType.FunnelChart);
		Save(chart, ImageFormat.Png);
		// SaveTo leaves the core clean; changing the chart type or an appearance value then marks
		// it dirty again.
		Assert.False(chart.ChartCore.Dirty);
		chart.ChartType = ChartType.HistogramChart;
		Assert.True(chart.ChartCore.Dirty);
		Save(chart, ImageFormat.Png);
		chart.TreeMapChart.Margin = 10;
		Assert.True(chart.ChartCore.Dirty);
	}

	private class TableSource : DataSourceControl
	{
		protected override DataSourceView GetView(string viewName)
		{
			// Each select returns a new five-row table.
			return new TableView(this);
		}
	}

	private class TableView : DataSourceView
	{
		public TableView(IDataSource owner) : base(owner, "")
		{
		}

		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			return ChartTestData.Table().DefaultView;
		}
	}

	// A chart that has been through a page's Init and Load, as one on a page has when the page's handlers run.
	private class LoadedChart : UltraChart
	{
		public void InitAndLoad()
		{
			this.OnInit(System.EventArgs.Empty);
			this.OnLoad(System.EventArgs.Empty);
		}
	}

	[Fact]
	public void DataSourceID_IsSelectedBySaveTo()
	{
		Page page = new Page();
		page.Controls.Add(new TableSource { ID = "rows" });
		LoadedChart chart = new LoadedChart { DataSourceID = "rows" };
		page.Controls.Add(chart);
		// Init and Load do not select data: Data stays null until SaveTo sees RequiresDataBinding
		// with a DataSourceID and calls PerformSelect.
		chart.InitAndLoad();
		Assert.Null(chart.ChartCore.Data);
		Save(chart, ImageFormat.Png);
		Assert.Equal(5, Items(chart).Select(p => p.Row).Distinct().Count());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NoRowsOrNoNumericColumn_ShowTheInvalidDataMessage(bool rows)
	{
		DataTable table = new DataTable();
		table.Columns.Add("Name", typeof(string));
		// With rows, the table has only a text column; without rows, it has a numeric column but
		// no data; both count as invalid data.
		if (rows)
			table.Rows.Add("North");
		else
			table.Columns.Add("Sales", typeof(double));
		UltraChart chart = new UltraChart { ChartType = ChartType.HistogramChart, DataSource = table };
		chart.DataBind();
		Bitmap image = Save(chart, ImageFormat.Png);
		// Cast fails on any primitive that is not Text, so the scene graph must hold exactly one
		// primitive, the invalid-data message.
		Text message = Assert.Single(chart.ChartCore.SceneGraph.Cast<Text>());
		Assert.Equal(chart.ChartCore.Layer.GetDataInvalidMessage(), message.Value);
		Assert.True(Inked(image) > 100);
	}

	[Fact]
	public void SmoothingMode_NoneAndAntiAlias_GiveDifferentPixels()
	{
		UltraChart chart = ChartTestData.Chart(ChartType.PyramidChart);
		chart.SmoothingMode = SmoothingMode.None;
		Bitmap none = Save(chart, ImageFormat.Png);
		chart.SmoothingMode = SmoothingMode.AntiAlias;
		Bitmap smooth = Save(chart, ImageFormat.Png);
		// At least one pixel in the column at x 200 must differ between the two modes.
		Assert.Contains(Enumerable.Range(0, 300), y => none.GetPixel(200, y) != smooth.GetPixel(200, y));
	}

	[Theory, MemberData(nameof(Slices))]
	public void Slices_AreStackedInRowOrder_AsHighAsTheirValues(ChartType type)
	{
		UltraChart chart = ChartTestData.Chart(type);
		Save(chart, ImageFormat.Png);
		// For each row, the lowest edge among its polygons.
		float[] bottoms = Enumerable.Range(0, 5).Select(r => Items(chart).Where(p => p.Row == r).Max(p => p.GetBounds().Bottom)).ToArray();
		double[] values = { 50, 30, 10, 60, 20 };
		// The step from row 0 to row 1, divided by row 1's value of 30, gives pixels per unit;
		// rows 2 to 4 must then step down by their values times that scale within 1%, so row 3's
		// step of 60 units is six times row 2's step of 10.
		double scale = (bottoms[1] - bottoms[0]) / values[1];
		Assert.True(scale > 0.5);
		for (int r = 2; r < 5; r++)
			Assert.InRange((bottoms[r] - bottoms[r - 1]) / values[r], scale * 0.99, scale * 1.01);
	}

	[Fact]
	public void Histogram_CountsTheValuesInSturgesIntervals()
	{
		UltraChart chart = ChartTestData.Chart(ChartType.HistogramChart);
		Save(chart, ImageFormat.Png);
		// 10..60 in ceil(log2 5) + 1 = 4 intervals of 12.5; 60, the greatest, is in the last.
		string[] texts = chart.ChartCore.SceneGraph.OfType<Text>().Select(t => t.Value).ToArray();
		Assert.Subset(texts.ToHashSet(), new[] { 10, 22.5, 35, 47.5, 60 }.Select(b => b.ToString()).ToHashSet());
		RectangleF[] blocks = Items(chart).OrderBy(p => p.Row).Select(p => p.GetBounds()).ToArray();
		float left = blocks.Min(b => b.Left);
		// A block's interval index is its offset from the leftmost block in block widths: 50 lands
		// in interval 3, 30 in 1, 10 in 0, 60 (the greatest) in 3, and 20 in 0.
		Assert.Equal(new[] { 3, 1, 0, 3, 0 }, blocks.Select(b => (int)System.Math.Round((b.Left - left) / b.Width)));
		// A block's stack level is its height above row 0's bottom in block heights: rows 3 and 4
		// are each the second value in their interval, so they sit one block up.
		Assert.Equal(new[] { 0, 0, 0, 1, 1 }, blocks.Select(b => (int)System.Math.Round((blocks[0].Bottom - b.Bottom) / b.Height)));
	}
}
