namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	using ColorInterval = Infragistics.UltraChart.Resources.Appearance.TreeMapChartAppearance.ColorInterval;

	/// <summary>
	/// Draws one box a row, its area proportional to the row's size value, the boxes together filling the plot area.
	/// </summary>
	public class TreeMapLayer : ChartLayer
	{
		private const int TitleHeight = 24;
		private const int KeyHeight = 34;

		#region ChartLayer

		/// <summary>
		/// Returns the invalid-data message also where SizeValueIndex or ColorValueIndex names no numeric column.
		/// </summary>
		public override string GetDataInvalidMessage()
		{
			string message = base.GetDataInvalidMessage();
			if (message == null && (this.Column(this.Appearance.SizeValueIndex) < 0 || this.Column(this.Appearance.ColorValueIndex) < 0))
			{
				message = SR.GetString("Chart_InvalidData");
			}
			return message;
		}

		/// <summary>
		/// Adds the title, the boxes with their labels and the colour key.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			TreeMapChartAppearance appearance = this.Appearance;
			Rectangle plot = this.OuterBound;
			plot.Inflate(-appearance.Margin, -appearance.Margin);
			if (appearance.ChartTitle.Length > 0)
			{
				LabelStyle style = new LabelStyle(new Font("Microsoft Sans Serif", 10f, FontStyle.Bold), Color.Black, false, true, false, StringAlignment.Center, StringAlignment.Center, TextOrientation.Horizontal);
				scene.Add(new Text(appearance.ChartTitle, new RectangleF(plot.X, plot.Y, plot.Width, TitleHeight), style));
				plot = Rectangle.FromLTRB(plot.Left, plot.Top + TitleHeight, plot.Right, plot.Bottom);
			}
			bool intervals = appearance._colorIntervals.Count > 0 && !appearance.DisableColorValues;
			if (intervals && appearance.ShowColorIntervalAxis)
			{
				plot.Height -= KeyHeight;
				this.AddColorKey(scene, new Rectangle(plot.X, plot.Bottom + 6, plot.Width, KeyHeight - 6));
			}
			int sizeColumn = this.Column(appearance.SizeValueIndex);
			int colorColumn = this.Column(appearance.ColorValueIndex);
			List<int> rows = new List<int>();
			for (int r = 0; r < this.ChartData.GetRowCount(); r++)
			{
				if (this.ChartData.IsColumnNumeric(r, sizeColumn) && this.ChartData.GetValue(r, sizeColumn) > 0)
				{
					rows.Add(r);
				}
			}
			rows.Sort((a, b) => this.ChartData.GetValue(b, sizeColumn).CompareTo(this.ChartData.GetValue(a, sizeColumn)));
			double[] areas = new double[rows.Count];
			double total = 0;
			for (int i = 0; i < rows.Count; i++)
			{
				total += this.ChartData.GetValue(rows[i], sizeColumn);
			}
			for (int i = 0; i < rows.Count; i++)
			{
				areas[i] = this.ChartData.GetValue(rows[i], sizeColumn) / total * plot.Width * plot.Height;
			}
			RectangleF[] boxes = Squarify(areas, plot);
			for (int i = 0; i < rows.Count; i++)
			{
				int row = rows[i];
				double size = this.ChartData.GetValue(row, sizeColumn);
				double color = this.ChartData.GetValue(row, colorColumn);
				RectangleF box = boxes[i];
				PaintElement pe = appearance.UseStaticLeafPE ? appearance.StaticLeafPE
					: intervals ? new PaintElement(appearance.GetColorForValue(color), Color.Empty, GradientStyle.None)
					: appearance.PEs.Count > 0 ? appearance.PEs[row % appearance.PEs.Count]
					: this.ChartColorModel.GetPE(row, sizeColumn, size);
				Polygon item = new Polygon(Corners(box), pe, appearance.BorderColor);
				item.LineWidth = appearance.BorderWidth;
				item.Row = row;
				item.Column = sizeColumn;
				scene.Add(item);
				if (appearance.ShowLabels)
				{
					Text label = new Text(this.GetLabel(row, size, color), Turned(box, appearance.Rotation), appearance.LabelStyle.Clone());
					label.Rotation = (float)appearance.Rotation;
					scene.Add(label);
				}
			}
		}

		#endregion //ChartLayer

		#region Helpers

		private TreeMapChartAppearance Appearance
		{
			get { return this.ChartComponent.TreeMapChart; }
		}

		// The numeric column an index setting names (-1: the first numeric one), or -1 where it names none.
		private int Column(int index)
		{
			if (index == -1)
			{
				return this.GetNumericColumns()[0];
			}
			return index >= 0 && index < this.ChartData.GetColumnCount() && this.ChartData.IsColumnNumeric(index) ? index : -1;
		}

		// The label of a box: the IndexOrder columns' values, or the row label (a header where it has none), size and colour values.
		private string GetLabel(int row, double size, double color)
		{
			TreeMapChartAppearance appearance = this.Appearance;
			List<string> lines = new List<string>();
			if (appearance.IndexOrder != null)
			{
				foreach (int c in appearance.IndexOrder)
				{
					if (c >= 0 && c < this.ChartData.GetColumnCount())
					{
						lines.Add(this.ChartData.IsColumnNumeric(c) ? FormatValue(this.ChartData.GetValue(row, c)) : this.ChartData.GetStringValue(row, c));
					}
				}
				return string.Join("\n", lines.ToArray());
			}
			string header = this.GetRowLabel(row);
			if (header.Length == 0 && appearance.ShowHeadersForUnlabeledPoints)
			{
				header = Convert.ToString(this.ChartData.GetColumnLabel(this.Column(appearance.SizeValueIndex)));
			}
			if (header.Length > 0)
			{
				lines.Add(header);
			}
			lines.Add((appearance.SizeValueLabel + " " + FormatValue(size)).Trim());
			if (!appearance.DisableColorValues)
			{
				lines.Add((appearance.ColorValueLabel + " " + FormatValue(color)).Trim());
			}
			return string.Join("\n", lines.ToArray());
		}

		// A strip of one swatch an interval, in the order of their start values, each labelled below.
		private void AddColorKey(SceneGraph scene, Rectangle bounds)
		{
			List<ColorInterval> intervals = new List<ColorInterval>();
			foreach (ColorInterval interval in this.Appearance._colorIntervals)
			{
				intervals.Add(interval);
			}
			intervals.Sort((a, b) => a.StartValue.CompareTo(b.StartValue));
			float width = (float)bounds.Width / intervals.Count;
			LabelStyle style = CreateLabelStyle(StringAlignment.Center, StringAlignment.Near);
			for (int i = 0; i < intervals.Count; i++)
			{
				ColorInterval interval = intervals[i];
				RectangleF swatch = new RectangleF(bounds.X + i * width, bounds.Y, width, 12);
				scene.Add(new Polygon(Corners(swatch), new PaintElement(interval.StartColor, interval.EndColor, GradientStyle.Horizontal), Color.Gray));
				string text = interval.CustomLabel != null ? interval.CustomLabel
					: interval.StartValue == interval.EndValue ? FormatValue(interval.StartValue)
					: FormatValue(interval.StartValue) + " - " + FormatValue(interval.EndValue);
				scene.Add(new Text(text, new RectangleF(swatch.X, swatch.Bottom + 2, width, bounds.Height - 14), style));
			}
		}

		// The box, shrunk about its centre to fit in itself once turned by the angle.
		private static RectangleF Turned(RectangleF box, double angle)
		{
			double cos = Math.Abs(Math.Cos(angle * Math.PI / 180)), sin = Math.Abs(Math.Sin(angle * Math.PI / 180));
			float scale = (float)Math.Min(box.Width / (box.Width * cos + box.Height * sin), box.Height / (box.Width * sin + box.Height * cos));
			box.Inflate(box.Width * (scale - 1) / 2, box.Height * (scale - 1) / 2);
			return box;
		}

		// Squarified layout: each strip of boxes along the shorter side of what is left, as long as it makes the boxes squarer.
		private static RectangleF[] Squarify(double[] areas, RectangleF rest)
		{
			RectangleF[] boxes = new RectangleF[areas.Length];
			int first = 0;
			while (first < areas.Length)
			{
				double side = Math.Min(rest.Width, rest.Height);
				double sum = areas[first];
				int end = first + 1;
				while (end < areas.Length && Worst(areas[first], areas[end], sum + areas[end], side) <= Worst(areas[first], areas[end - 1], sum, side))
				{
					sum += areas[end];
					end++;
				}
				bool column = rest.Width >= rest.Height;
				float thickness = (float)(sum / (column ? rest.Height : rest.Width));
				float offset = 0;
				for (int i = first; i < end; i++)
				{
					float length = (float)(areas[i] / thickness);
					boxes[i] = column ? new RectangleF(rest.X, rest.Y + offset, thickness, length) : new RectangleF(rest.X + offset, rest.Y, length, thickness);
					offset += length;
				}
				rest = column ? RectangleF.FromLTRB(rest.X + thickness, rest.Y, rest.Right, rest.Bottom) : RectangleF.FromLTRB(rest.X, rest.Y + thickness, rest.Right, rest.Bottom);
				first = end;
			}
			return boxes;
		}

		// The worst aspect ratio in a strip of total area sum along a side, its largest and smallest areas given.
		private static double Worst(double largest, double smallest, double sum, double side)
		{
			return Math.Max(side * side * largest / (sum * sum), sum * sum / (side * side * smallest));
		}

		#endregion //Helpers
	}
}
