namespace Infragistics.UltraChart.Core.Primitives
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Text;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// A filled polygon or an open polyline.
	/// </summary>
	public class Polygon : Primitive
	{
		#region Fields

		private PointF[] points;
		private PaintElement pe;
		private Color lineColor;
		private float lineWidth = 1;
		private bool closed = true;

		#endregion //Fields

		/// <summary>
		/// Creates a polygon filled by pe (null: unfilled) and outlined in lineColor (Empty: no outline).
		/// </summary>
		public Polygon(PointF[] points, PaintElement pe, Color lineColor)
		{
			this.points = points;
			this.pe = pe;
			this.lineColor = lineColor;
		}

		#region Properties

		/// <summary>
		/// The corners of the polygon.
		/// </summary>
		public PointF[] Points
		{
			get { return this.points; }
		}

		/// <summary>
		/// The fill, or null.
		/// </summary>
		public PaintElement PE
		{
			get { return this.pe; }
		}

		/// <summary>
		/// The outline colour, or Color.Empty.
		/// </summary>
		public Color LineColor
		{
			get { return this.lineColor; }
		}

		/// <summary>
		/// The outline width in pixels.
		/// </summary>
		public float LineWidth
		{
			get { return this.lineWidth; }
			set { this.lineWidth = value; }
		}

		/// <summary>
		/// False for an open polyline, which is never filled.
		/// </summary>
		public bool Closed
		{
			get { return this.closed; }
			set { this.closed = value; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// The smallest rectangle that holds the points.
		/// </summary>
		public RectangleF GetBounds()
		{
			float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
			foreach (PointF p in this.points)
			{
				left = System.Math.Min(left, p.X);
				top = System.Math.Min(top, p.Y);
				right = System.Math.Max(right, p.X);
				bottom = System.Math.Max(bottom, p.Y);
			}
			return RectangleF.FromLTRB(left, top, right, bottom);
		}

		/// <summary>
		/// Draws the polygon.
		/// </summary>
		public override void Draw(Graphics g)
		{
			if (this.closed && this.pe != null && !this.pe.Fill.IsEmpty)
			{
				using (Brush brush = this.CreateBrush())
				{
					g.FillPolygon(brush, this.points);
				}
			}
			if (!this.lineColor.IsEmpty && this.lineWidth > 0)
			{
				using (Pen pen = new Pen(this.lineColor, this.lineWidth))
				{
					pen.LineJoin = LineJoin.Round;
					if (this.closed)
					{
						g.DrawPolygon(pen, this.points);
					}
					else
					{
						g.DrawLines(pen, this.points);
					}
				}
			}
		}

		private Brush CreateBrush()
		{
			RectangleF bounds = this.GetBounds();
			if (this.pe.FillGradientStyle == GradientStyle.None || this.pe.FillStopColor.IsEmpty || bounds.Width < 1 || bounds.Height < 1)
			{
				return new SolidBrush(this.pe.Fill);
			}
			LinearGradientBrush brush = new LinearGradientBrush(bounds, this.pe.Fill, this.pe.FillStopColor, LinearGradientMode.Horizontal);
			if (this.pe.FillGradientStyle == GradientStyle.HorizontalBump)
			{
				brush.SetBlendTriangularShape(0.5f);
			}
			return brush;
		}

		/// <summary>
		/// Writes the polygon as an SVG polygon or polyline.
		/// </summary>
		public override void WriteSvg(TextWriter writer, string id)
		{
			string fill = "none";
			if (this.closed && this.pe != null && !this.pe.Fill.IsEmpty)
			{
				fill = SvgColor(this.pe.Fill);
				RectangleF bounds = this.GetBounds();
				if (this.pe.FillGradientStyle != GradientStyle.None && !this.pe.FillStopColor.IsEmpty && bounds.Width >= 1 && bounds.Height >= 1)
				{
					string stop = SvgColor(this.pe.FillStopColor);
					writer.Write("<defs><linearGradient id=\"" + id + "\"><stop offset=\"0\" stop-color=\"" + fill + "\"/><stop offset=\"");
					writer.Write(this.pe.FillGradientStyle == GradientStyle.HorizontalBump
						? "0.5\" stop-color=\"" + stop + "\"/><stop offset=\"1\" stop-color=\"" + fill + "\"/>"
						: "1\" stop-color=\"" + stop + "\"/>");
					writer.WriteLine("</linearGradient></defs>");
					fill = "url(#" + id + ")";
				}
			}
			StringBuilder points = new StringBuilder();
			foreach (PointF p in this.points)
			{
				points.Append(Num(p.X)).Append(',').Append(Num(p.Y)).Append(' ');
			}
			writer.Write("<" + (this.closed ? "polygon" : "polyline") + " points=\"" + points.ToString().TrimEnd() + "\" fill=\"" + fill + "\"");
			if (!this.lineColor.IsEmpty && this.lineWidth > 0)
			{
				writer.Write(" stroke=\"" + SvgColor(this.lineColor) + "\" stroke-width=\"" + Num(this.lineWidth) + "\" stroke-linejoin=\"round\"");
			}
			writer.WriteLine("/>");
		}

		#endregion //Methods
	}
}
