/*
 * Exercises the chart's appearance objects, deployment scenario and client-side events the way a
 * page would set them, mostly asserting that a setting makes ShouldSerialize true and that Reset
 * makes it false again. Non-public members such as GetColorForValue, the per-type ShouldSerialize
 * and Reset methods, and UpdateAll are reached through reflection with Call and the Any flags. The
 * circular-filename test writes empty files into a new temporary folder and sets their write times
 * so the newest file is known, then deletes the folder afterwards. The last tests check that
 * localized attributes resolve to text and that DesignUtil's placeholder types lie in the expected
 * namespaces.
 */
namespace UltraWebChart.Tests
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.WebUI.UltraWebChart;
	using Xunit;

	/// <summary>
	/// The chart's appearance objects, its deployment scenario and client events, as a page sets them.
	/// </summary>
	public class AppearanceTests
	{
		/// <summary>
		/// Instance members of any visibility, so Call and the UpdateAll lookup can reach internal
		/// and private methods; static members are not found with these flags.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// The nine chart-type appearance properties that the UltraChart constructor sets to null;
		/// the first test walks them by name to reach the matching ShouldSerialize and Reset
		/// methods.
		/// </summary>
		private static readonly string[] ChartTypes = { "FunnelChart", "FunnelChart3D", "PyramidChart", "PyramidChart3D", "ConeChart3D", "SplineChart3D", "SplineAreaChart3D", "HistogramChart", "TreeMapChart" };

		/// <summary>
		/// Invokes the named instance method by reflection and returns its result boxed; GetMethod
		/// by name alone throws if the method is overloaded, and returns null if the method is
		/// missing, which makes the Invoke fail.
		/// </summary>
		private static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		#region Chart types

		/// <summary>
		/// Each chart-type appearance set to null becomes a fresh default bound to the chart; Reset and ShouldSerialize work.
		/// </summary>
		[Fact]
		public void ChartTypeAppearancesRenewBoundToTheChart()
		{
			UltraChart chart = new UltraChart();
			foreach (string name in ChartTypes)
			{
				PropertyInfo property = typeof(UltraChart).GetProperty(name);
				object old = property.GetValue(chart);
				Assert.IsType(property.PropertyType, old);
				// Setting null must not leave the property null: afterwards the getter gives a new
				// object of the property's own type, not the old one.
				property.SetValue(chart, null);
				ChartTypeAppearance fresh = (ChartTypeAppearance)property.GetValue(chart);
				Assert.IsType(property.PropertyType, fresh);
				Assert.NotSame(old, fresh);
				// Dirty is cleared first, so the check after UpdateAll shows that the fresh
				// appearance still reaches this chart's core.
				chart.ChartCore.Dirty = false;
				typeof(ChartAppearance).GetMethod("UpdateAll", Any).Invoke(fresh, new object[] { false, true });
				Assert.True(chart.ChartCore.Dirty, name);
				// A freshly created default has nothing to persist, both before and after the
				// matching Reset.
				Assert.False((bool)Call(chart, "ShouldSerialize" + name), name);
				Call(chart, "Reset" + name);
				Assert.False((bool)Call(chart, "ShouldSerialize" + name), name);
			}
			// Unlike the loop, this checks that a real change, Margin 20, does make the tree map
			// serialize and that Reset undoes it.
			Assert.False(chart.ShouldSerializeTreeMapChart());
			chart.TreeMapChart.Margin = 20;
			Assert.True(chart.ShouldSerializeTreeMapChart());
			chart.ResetTreeMapChart();
			Assert.False(chart.ShouldSerializeTreeMapChart());
		}

		#endregion

		#region Tree map

		/// <summary>
		/// Margin outside 0..100 throws and keeps the old value; Reset restores the defaults.
		/// </summary>
		[Fact]
		public void TreeMapMarginIsCheckedAndReset()
		{
			TreeMapChartAppearance treeMap = new UltraChart().TreeMapChart;
			// Both ends of 0..100 are accepted, while 101 and -1, just past them, throw.
			treeMap.Margin = 100;
			Assert.Throws<ArgumentOutOfRangeException>(() => treeMap.Margin = 101);
			treeMap.Margin = 0;
			Assert.Throws<ArgumentOutOfRangeException>(() => treeMap.Margin = -1);
			// The rejected -1 left the last accepted value, 0, in place.
			Assert.Equal(0, treeMap.Margin);
			treeMap.AddColorValue(1, Color.Red);
			// Reset restores Margin to 6 and also drops the colour added above, so value 1 then
			// has no colour.
			treeMap.Reset();
			Assert.Equal(6, treeMap.Margin);
			Assert.False(treeMap.ShouldSerialize());
			Assert.Equal(Color.Empty, ColorFor(treeMap, 1));
		}

		/// <summary>
		/// A value gets the colour of its interval, else of the nearest interval below, else above; none without intervals.
		/// </summary>
		[Fact]
		public void TreeMapColoursValuesByInterval()
		{
			TreeMapChartAppearance treeMap = new TreeMapChartAppearance();
			// With no intervals at all, any value gets Color.Empty.
			Assert.Equal(Color.Empty, ColorFor(treeMap, 5));
			treeMap.AddColorInterval(0, Color.FromArgb(0, 0, 0), 10, Color.FromArgb(200, 100, 50));
			treeMap.AddColorValue(20, Color.FromArgb(255, 0, 0));
			// 5 is halfway through 0..10, so each channel is half of the end colour: 200/2, 100/2
			// and 50/2 give (100, 50, 25).
			Assert.Equal(Color.FromArgb(100, 50, 25), ColorFor(treeMap, 5));
			// 15 falls between the interval ending at 10 and the single value at 20, so it takes
			// the top colour of the nearest interval below, (200, 100, 50).
			Assert.Equal(Color.FromArgb(200, 100, 50), ColorFor(treeMap, 15));
			// -5 lies below everything, so it takes the start colour of the nearest interval
			// above, black; 30 lies above everything and takes the red of the value at 20.
			Assert.Equal(Color.FromArgb(0, 0, 0), ColorFor(treeMap, -5));
			Assert.Equal(Color.FromArgb(255, 0, 0), ColorFor(treeMap, 30));
			treeMap.ClearColorIntervals();
			Assert.Equal(Color.Empty, ColorFor(treeMap, 5));
		}

		/// <summary>
		/// GetColorForValue is non-public, hence the reflection call; the boxed result is unboxed
		/// to Color.
		/// </summary>
		private static Color ColorFor(TreeMapChartAppearance treeMap, double value)
		{
			return (Color)Call(treeMap, "GetColorForValue", value);
		}

		#endregion

		#region Column line and composite

		/// <summary>
		/// Column spacing starts at 0; ResetColumn and ResetLine restore the defaults; null data become fresh ones.
		/// </summary>
		[Fact]
		public void ColumnLineResetsAndRenews()
		{
			UltraChart chart = new UltraChart();
			// The appearance is built on this chart, so replacing its data objects can be seen
			// marking the chart dirty.
			ColumnLineChartAppearance columnLine = new ColumnLineChartAppearance(chart);
			Assert.Equal(0, columnLine.Column.SeriesSpacing);
			columnLine.Column.ColumnSpacing = 3;
			columnLine.Line.Thickness = 5;
			Assert.True(columnLine.ShouldSerialize());
			// After ResetColumn the object still serializes because the line thickness of 5
			// remains; only after ResetLine as well is nothing left, giving column spacing 0 and
			// line thickness 2.
			columnLine.ResetColumn();
			Assert.True(columnLine.ShouldSerialize());
			columnLine.ResetLine();
			Assert.False(columnLine.ShouldSerialize());
			Assert.Equal(0, columnLine.Column.ColumnSpacing);
			Assert.Equal(2, columnLine.Line.Thickness);
			DataAppearance columnData = columnLine.ColumnData, lineData = columnLine.LineData;
			// Dirty is cleared here so the assertion below shows that assigning null data set it.
			chart.ChartCore.Dirty = false;
			columnLine.ColumnData = null;
			columnLine.LineData = null;
			Assert.NotSame(columnData, columnLine.ColumnData);
			Assert.NotSame(lineData, columnLine.LineData);
			Assert.True(chart.ChartCore.Dirty);
		}

		/// <summary>
		/// Each of the four collections makes the composite serialize; Reset empties it.
		/// </summary>
		[Fact]
		public void CompositeSerializesItsCollections()
		{
			CompositeChartAppearance composite = new CompositeChartAppearance();
			Assert.False(composite.ShouldSerialize());
			// Each collection is tried alone: one added object is enough to make the composite
			// serialize, and Reset must empty that collection before the next one is tried.
			foreach (IList list in new IList[] { composite.Series, composite.ChartLayers, composite.ChartAreas, composite.Legends })
			{
				list.Add(new object());
				Assert.True(composite.ShouldSerialize());
				composite.Reset();
				Assert.Empty(list);
			}
			Assert.False(composite.ShouldSerialize());
		}

		#endregion

		#region Deployment scenario

		/// <summary>
		/// The defaults; each change serializes and Reset undoes it.
		/// </summary>
		[Fact]
		public void DeploymentScenarioSerializesChanges()
		{
			WebDeploymentScenario scenario = new UltraChart().DeploymentScenario;
			// The defaults; with all of them in place, ShouldSerialize is false.
			Assert.Equal("ChartImages", scenario.FilePath);
			Assert.Equal("ChartImages/Chart_#SEQNUM(100).png", scenario.ImageURL);
			Assert.Equal(ImageDeploymentScenario.FileSystem, scenario.Scenario);
			Assert.Equal(ImageFormat.Png, scenario.ImageType);
			Assert.Equal(RenderingType.Image, scenario.RenderingType);
			Assert.False(scenario.ShouldSerialize());
			// Each change is tested by itself with a Reset in between, so one lingering change
			// cannot hide another.
			foreach (Action<WebDeploymentScenario> change in new Action<WebDeploymentScenario>[] { s => s.FilePath = "Images", s => s.ImageURL = "a.png", s => s.Scenario = ImageDeploymentScenario.ASPWebForm, s => s.ImageType = ImageFormat.Jpeg })
			{
				change(scenario);
				Assert.True(scenario.ShouldSerialize());
				scenario.Reset();
				Assert.False(scenario.ShouldSerialize());
			}
		}

		/// <summary>
		/// The next file takes the number after the newest one, rolls over at the maximum and has the rendering type's extension.
		/// </summary>
		[Fact]
		public void CircularFilenamesFollowTheNewestFile()
		{
			// A new folder named by a GUID keeps files from other runs out of the newest-file
			// search; the finally block deletes it with its contents.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				UltraChart chart = new UltraChart();
				WebDeploymentScenario scenario = chart.DeploymentScenario;
				// #SEQNUM(3) lets the file numbers run 0, 1 and 2 before wrapping.
				scenario.ImageURL = "Images/Chart_#SEQNUM(3).png";
				Touch(folder, "Chart_0.png", 1);
				Touch(folder, "Chart_1.png", 3);
				Touch(folder, "Chart_2.png", 2);
				// Chart_1.png has the latest write time, so the next number is 2.
				scenario.UpdateCircularFilenames(folder);
				Assert.Equal("Images/Chart_2.png", scenario.ImageURLResolved1);
				Assert.Equal(Path.Combine(folder, "Chart_2.png"), scenario.FilePathResolved1);
				// Chart_2 is now the newest; 2 + 1 reaches the maximum of 3 and wraps to 0.
				Touch(folder, "Chart_2.png", 4);
				scenario.UpdateCircularFilenames(folder);
				Assert.Equal("Images/Chart_0.png", scenario.ImageURLResolved1);
				Assert.Equal(RenderingType.Image, ((IChartComponent)chart).RenderingType);
				// The rendering type set on the scenario is what the chart reports through
				// IChartComponent.
				scenario.RenderingType = RenderingType.Svg;
				Assert.Equal(RenderingType.Svg, ((IChartComponent)chart).RenderingType);
				Touch(folder, "Chart_1.svg", 5);
				// Chart_1.svg is the newest, so the next file is number 2, and its extension
				// follows the rendering type, .svg, not the .png in ImageURL.
				scenario.UpdateCircularFilenames(folder);
				Assert.Equal("Images/Chart_2.svg", scenario.ImageURLResolved1);
				scenario.RenderingType = RenderingType.Flash;
				// Chart_0.swf is the newest, so Flash takes number 1 with .swf; the resolved file
				// path stays inside the folder passed in.
				Touch(folder, "Chart_0.swf", 6);
				scenario.UpdateCircularFilenames(folder);
				Assert.Equal("Images/Chart_1.swf", scenario.ImageURLResolved1);
				Assert.Equal(folder, Path.GetDirectoryName(scenario.FilePathResolved1));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Creates an empty file and sets its write time a given number of minutes past a fixed
		/// moment, so the test controls which file is newest.
		/// </summary>
		private static void Touch(string folder, string name, int minutes)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, "");
			File.SetLastWriteTime(path, new DateTime(2020, 1, 1).AddMinutes(minutes));
		}

		#endregion

		#region Client events

		/// <summary>
		/// Null scripts become ""; each of the ten events serializes and Reset clears it; ToString lists the mouse events.
		/// </summary>
		[Fact]
		public void ClientEventsSerializeAndReset()
		{
			// ToString on an empty set must give the resolved resource text, and that text must
			// differ from its key.
			WebEventAppearance events = new UltraChart().ClientSideEvents;
			Assert.Equal(SR.GetString("Web_SR_3"), events.ToString());
			Assert.NotEqual("Web_SR_3", events.ToString());
			// Every property whose name starts with ClientOn counts as a client event script, and
			// there must be ten.
			PropertyInfo[] scripts = typeof(WebEventAppearance).GetProperties().Where(p => p.Name.StartsWith("ClientOn")).ToArray();
			Assert.Equal(10, scripts.Length);
			foreach (PropertyInfo script in scripts)
			{
				script.SetValue(events, "f();");
				Assert.True(events.ShouldSerialize(), script.Name);
				events.Reset();
				Assert.False(events.ShouldSerialize(), script.Name);
				// Assigning null reads back as an empty string rather than null.
				script.SetValue(events, null);
				Assert.Equal("", script.GetValue(events));
			}
			events.ClientOnMouseOver = "a";
			events.ClientOnMouseOut = "b";
			events.ClientOnMouseClick = "c";
			// With the three mouse events set, ToString lists them as OVER, OUT and CLICK, each
			// followed by a space.
			Assert.Equal("OVER(a) OUT(b) CLICK(c) ", events.ToString());
		}

		#endregion

		#region Texts and design

		/// <summary>
		/// Every localized description and category gives its text, not its key.
		/// </summary>
		[Fact]
		public void LocalizedAttributesGiveTheirTexts()
		{
			Type[] types = { typeof(UltraChart), typeof(TreeMapChartAppearance), typeof(ColumnLineChartAppearance), typeof(CompositeChartAppearance), typeof(WebDeploymentScenario), typeof(WebEventAppearance) };
			int count = 0;
			// Each description or category attribute on a public property of these six types must
			// resolve to text that does not begin with a resource-key prefix.
			foreach (PropertyInfo property in types.SelectMany(t => t.GetProperties()))
			{
				foreach (object attribute in property.GetCustomAttributes(true))
				{
					LocalizedDescriptionAttribute description = attribute as LocalizedDescriptionAttribute;
					LocalizedCategoryAttribute category = attribute as LocalizedCategoryAttribute;
					string text = description != null ? description.Description : category != null ? category.Category : null;
					if (text != null)
					{
						count++;
						Assert.False(Regex.IsMatch(text, @"^(SR_|Web_SR_|Win_SR_)"), property.DeclaringType.Name + "." + property.Name + ": " + text);
					}
				}
			}
			// More than 40 attributes must have been seen, so a lookup that finds none cannot pass
			// without checking anything.
			Assert.True(count > 40);
		}

		/// <summary>
		/// DesignUtil gives the placeholder types of the appearance and data namespaces.
		/// </summary>
		[Fact]
		public void DesignUtilGivesThePlaceholders()
		{
			// Only the namespaces of the placeholder types are checked, not the types themselves.
			Assert.Equal("Infragistics.UltraChart.Resources.Appearance", DesignUtil.GetResourcesAppearancePlaceHolderType().Namespace);
			Assert.Equal("Infragistics.UltraChart.Data", DesignUtil.GetDataPlaceHolderType().Namespace);
		}

		#endregion
	}
}
