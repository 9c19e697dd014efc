/*
 * Renders the 3D spline charts to PNG only to build the scene graph, then checks the data
 * polygons' rows, columns, draw order and heights.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

/// <summary>
/// The spline 3D layers: one series per row across the numeric columns, each at its own depth.
/// </summary>
public class SplineTests
{
	/// <summary>
	/// Polygons with a negative Row are not data items and are left out.
	/// </summary>
	private static Polygon[] Draw(ChartType type, out SceneGraph scene)
	{
		UltraChart chart = ChartTestData.Chart(type);
		chart.SaveTo(new MemoryStream(), ImageFormat.Png);
		scene = chart.ChartCore.SceneGraph;
		return scene.OfType<Polygon>().Where(p => p.Row >= 0).ToArray();
	}

	[Theory]
	[InlineData(ChartType.SplineChart3D)]
	[InlineData(ChartType.SplineAreaChart3D)]
	public void EachRowIsASeriesDrawnDeepestFirst(ChartType type)
	{
		SceneGraph scene;
		Polygon[] items = Draw(type, out scene);
		Assert.Equal(new[] { 4, 3, 2, 1, 0 }, items.Select(p => p.Row).Distinct());
		Assert.All(items, p => Assert.Equal(1, p.Column));
		// First x of each row's first polygon; these must fall in draw order, so the deepest row
		// starts furthest right.
		float[] starts = items.GroupBy(p => p.Row).Select(g => g.First().Points[0].X).ToArray();
		Assert.True(starts.Zip(starts.Skip(1), (a, b) => a > b).All(b => b));
		string[] labels = scene.OfType<Text>().Select(t => t.Value).ToArray();
		Assert.Contains("Centre", labels);
		Assert.Contains("Cost", labels);
	}

	[Fact]
	public void LargerValuesAreHigher()
	{
		SceneGraph scene;
		foreach (Polygon ribbon in Draw(ChartType.SplineChart3D, out scene))
		{
			double[] sales = { 50, 30, 10, 60, 20 }, cost = { 20, 35, 5, 40, 15 };
			// The first point and the last point of the outline's first half; screen y grows
			// downward, so a smaller y is higher. Row 0: 50 > 20, so the first point sits above
			// the last.
			PointF first = ribbon.Points[0], last = ribbon.Points[ribbon.Points.Length / 2 - 1];
			Assert.Equal(sales[ribbon.Row] > cost[ribbon.Row], first.Y < last.Y);
		}
	}
}
