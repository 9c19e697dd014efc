/*
 * Renders the tree map with one setting changed at a time, optionally rebinding a modified copy of
 * the test table, and inspects the resulting scene graph. Data boxes are the polygons with a
 * non-negative Row; the colour key adds polygons with negative rows and its own texts.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

/// <summary>
/// The tree map's layout, fills, labels and colour key, by its settings.
/// </summary>
public class TreeMapTests
{
	/// <summary>
	/// The table is bound before the settings are applied, and the PNG is saved only so that the
	/// scene graph gets built.
	/// </summary>
	private static SceneGraph Draw(Action<TreeMapChartAppearance> set, DataTable table = null)
	{
		UltraChart chart = ChartTestData.Chart(ChartType.TreeMapChart);
		if (table != null)
		{
			chart.DataSource = table;
			chart.DataBind();
		}
		set(chart.TreeMapChart);
		chart.SaveTo(new MemoryStream(), ImageFormat.Png);
		return chart.ChartCore.SceneGraph;
	}

	private static Polygon[] Boxes(SceneGraph scene)
	{
		return scene.OfType<Polygon>().Where(p => p.Row >= 0).OrderBy(p => p.Row).ToArray();
	}

	/// <summary>
	/// Index -1 sizes boxes by column 1; index 2 sizes them by column 2.
	/// </summary>
	[Theory]
	[InlineData(-1, 1, 6)]
	[InlineData(2, 2, 30)]
	public void BoxAreasAreProportionalToTheSizeColumnAndFillThePlotArea(int index, int column, int margin)
	{
		Polygon[] boxes = Boxes(Draw(a => { a.SizeValueIndex = index; a.Margin = margin; }));
		DataTable table = ChartTestData.Table();
		double total = table.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r[column]));
		// The area inside the margins; e.g. margin 6 gives 388 * 288 = 111744.
		double plot = (400 - 2 * margin) * (300 - 2 * margin);
		Assert.Equal(5, boxes.Length);
		for (int row = 0; row < 5; row++)
		{
			RectangleF box = boxes[row].GetBounds();
			Assert.Equal(column, boxes[row].Column);
			// Each box takes its share of that area, checked to whole units.
			Assert.Equal(plot * Convert.ToDouble(table.Rows[row][column]) / total, box.Width * box.Height, 0);
			Assert.True(box.Left >= margin - 0.01 && box.Right <= 400 - margin + 0.01);
		}
	}

	[Fact]
	public void FillComesFromIntervalsThenPEsThenTheColourModel()
	{
		// The interval runs from black at 0 to red 200 at 100 on column 2, so the red channel is
		// twice the cost, e.g. cost 20 gives 40.
		Action<TreeMapChartAppearance> intervals = a => { a.ColorValueIndex = 2; a.AddColorInterval(0, Color.Black, 100, Color.FromArgb(200, 0, 0)); };
		Polygon[] byInterval = Boxes(Draw(intervals));
		// DisableColorValues makes the intervals ignored, and the two PEs alternate by row.
		Polygon[] byPEs = Boxes(Draw(a => { intervals(a); a.DisableColorValues = true; a.PEs.Add(new PaintElement(Color.Pink, Color.Empty, GradientStyle.None)); a.PEs.Add(new PaintElement(Color.Gold, Color.Empty, GradientStyle.None)); }));
		Polygon[] byModel = Boxes(Draw(a => { a.BorderColor = Color.Red; a.BorderWidth = 3; }));
		// The static leaf PE wins even over the intervals.
		Polygon[] leaf = Boxes(Draw(a => { intervals(a); a.UseStaticLeafPE = true; }));
		int[] costs = { 20, 35, 5, 40, 15 };
		for (int row = 0; row < 5; row++)
		{
			Assert.Equal(2 * costs[row], byInterval[row].PE.Fill.R);
			Assert.Equal(row % 2 == 0 ? Color.Pink : Color.Gold, byPEs[row].PE.Fill);
			Assert.Equal(new PaletteColorModel().getFillColor(row, 1, 0), byModel[row].PE.Fill);
			Assert.Equal(Color.Red, byModel[row].LineColor);
			Assert.Equal(3, byModel[row].LineWidth);
			Assert.True(leaf[row].PE.Match(new PaintElement(Color.Silver, Color.Gold, GradientStyle.HorizontalBump)));
		}
	}

	[Fact]
	public void LabelsShowTheRowSizeAndColourValuesOrTheIndexOrder()
	{
		Func<SceneGraph, string[]> texts = s => s.OfType<Text>().Select(t => t.Value).ToArray();
		SceneGraph scene = Draw(a => { a.ColorValueIndex = 2; a.SizeValueLabel = "Size:"; a.ColorValueLabel = "Cost:"; a.Rotation = 30; });
		Assert.Contains("North\nSize: 50\nCost: 20", texts(scene));
		foreach (Polygon box in Boxes(scene))
		{
			// Each label is the scene element right after its box.
			Text label = (Text)scene[scene.IndexOf(box) + 1];
			RectangleF b = label.Bounds, outer = box.GetBounds();
			// At 30 degrees, a w by h label spans w cos + h sin across and w sin + h cos down, and
			// both must fit the box.
			double cos = Math.Cos(Math.PI / 6), sin = Math.Sin(Math.PI / 6);
			Assert.Equal(30f, label.Rotation);
			Assert.True(b.Width * cos + b.Height * sin <= outer.Width + 0.01 && b.Width * sin + b.Height * cos <= outer.Height + 0.01);
			Assert.Equal(outer.X + outer.Width / 2, b.X + b.Width / 2, 2);
		}
		// With colour values off only the size line remains, showing the default text SIZE_LABEL.
		Assert.Contains("North\nSIZE_LABEL 50", texts(Draw(a => a.DisableColorValues = true)));
		// IndexOrder {2, 0} puts the colour value (cost 20) before the row name.
		Assert.Contains("20\nNorth", texts(Draw(a => a.IndexOrder = new int[] { 2, 0 })));
		Assert.Empty(texts(Draw(a => a.ShowLabels = false)));
		DataTable table = ChartTestData.Table();
		table.Rows[0][0] = DBNull.Value;
		// A null row label falls back to Sales, and with no colour index the colour line repeats
		// the size value.
		Assert.Contains("Sales\nSIZE_LABEL 50\nCOLOR_LABEL 50", texts(Draw(a => { }, table)));
		Assert.Contains("SIZE_LABEL 50\nCOLOR_LABEL 50", texts(Draw(a => a.ShowHeadersForUnlabeledPoints = false, table)));
	}

	[Fact]
	public void ColourKeyLabelsEachIntervalByItsCustomLabelOrBounds()
	{
		Action<TreeMapChartAppearance> intervals = a =>
		{
			a.ShowLabels = false;
			a.AddColorInterval(30, Color.Orange, 60, Color.Red);
			a.AddColorInterval(0, Color.Yellow, 30, Color.Orange);
			a.AddColorValue(70, Color.Green);
			// CustomLabel is set through the private list; its first entry is the 30-60 interval
			// added first, which the key shows as "high" after "0 - 30".
			FieldInfo field = typeof(TreeMapChartAppearance).GetField("_colorIntervals", BindingFlags.NonPublic | BindingFlags.Instance);
			((TreeMapChartAppearance.ColorInterval)((ArrayList)field.GetValue(a))[0]).CustomLabel = "high";
		};
		SceneGraph scene = Draw(intervals);
		Assert.Equal(new[] { "0 - 30", "high", "70" }, scene.OfType<Text>().Select(t => t.Value));
		// The first key swatch is the lowest interval's start colour.
		Assert.Equal(Color.Yellow, scene.OfType<Polygon>().First(p => p.Row < 0).PE.Fill);
		Assert.Empty(Draw(a => { intervals(a); a.ShowColorIntervalAxis = false; }).OfType<Text>());
		Assert.Empty(Draw(a => { intervals(a); a.DisableColorValues = true; }).OfType<Text>());
	}
}
