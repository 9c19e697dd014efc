namespace Infragistics.UltraChart.Core.Primitives
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Security;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// A text laid out in its box by a label style, turned by an angle about the box's centre.
	/// </summary>
	public class Text : Primitive
	{
		#region Fields

		/// <summary>
		/// One measuring surface serves every text, so Layout and Draw use it only while holding a
		/// lock on it.
		/// </summary>
		private static Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

		private string value;
		private RectangleF bounds;
		private LabelStyle style;
		private float rotation;

		#endregion //Fields

		/// <summary>
		/// Creates a text in a box, drawn by a label style.
		/// </summary>
		public Text(string value, RectangleF bounds, LabelStyle style)
		{
			// A null value is kept as "", so Wrap always has a string to split and gives one empty
			// line.
			this.value = value == null ? "" : value;
			this.bounds = bounds;
			this.style = style;
		}

		#region Properties

		/// <summary>
		/// The text.
		/// </summary>
		public string Value
		{
			get { return this.value; }
		}

		/// <summary>
		/// The box the text is laid out in.
		/// </summary>
		public RectangleF Bounds
		{
			get { return this.bounds; }
		}

		/// <summary>
		/// The label style the text is drawn by.
		/// </summary>
		public LabelStyle Style
		{
			get { return this.style; }
		}

		/// <summary>
		/// The angle, in degrees clockwise, the text is turned by about the box's centre.
		/// </summary>
		public float Rotation
		{
			get { return this.rotation; }
			set { this.rotation = value; }
		}

		#endregion //Properties

		#region Layout

		/// <summary>
		/// Returns the lines of the text and sets the font they fit with, by the style's flags; libgdiplus lays out one text at a time.
		/// </summary>
		public string[] Layout(out Font font)
		{
			lock (measure)
			{
				font = this.style.Font;
				string[] lines = this.Wrap(font);
				// Each round shrinks the font by a tenth and wraps again, since the line breaks
				// depend on the width. For example 10 pt, then 9, then 8.1. The loop ends once the
				// lines fit or the size is 4 pt or less, even if they still don't fit.
				while (this.style.FontSizeBestFit && font.SizeInPoints > 4 && !this.Fits(lines, font))
				{
					Font smaller = new Font(font.FontFamily, font.SizeInPoints * 0.9f, font.Style);
					// Only a font that best fit made is disposed, never the style's own.
					this.ReleaseFont(font);
					font = smaller;
					lines = this.Wrap(font);
				}
				return lines;
			}
		}

		// Disposes a font that best fit made; the style's own font stays.
		private void ReleaseFont(Font font)
		{
			if (font != this.style.Font)
			{
				font.Dispose();
			}
		}

		private string[] Wrap(Font font)
		{
			List<string> lines = new List<string>();
			foreach (string paragraph in this.value.Split('\n'))
			{
				if (!this.style.WrapText)
				{
					lines.Add(paragraph);
					continue;
				}
				string line = "";
				foreach (string word in paragraph.Split(' '))
				{
					string next = line.Length == 0 ? word : line + " " + word;
					// A word moves to a new line only when the line already holds a word, so a
					// word wider than the box stays alone and overflows. Fits then fails, which
					// drives best fit.
					if (line.Length > 0 && Width(next, font) > this.bounds.Width)
					{
						lines.Add(line);
						next = word;
					}
					line = next;
				}
				lines.Add(line);
			}
			return lines.ToArray();
		}

		private bool Fits(string[] lines, Font font)
		{
			foreach (string line in lines)
			{
				if (Width(line, font) > this.bounds.Width)
				{
					return false;
				}
			}
			// Height is checked as line count times line height on the measuring surface.
			return lines.Length * font.GetHeight(measure) <= this.bounds.Height;
		}

		private static float Width(string text, Font font)
		{
			// GenericTypographic measures without padding, as Draw's format does.
			return measure.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
		}

		// The left, centre or right x of the lines, and the top y of the first one.
		private PointF Origin(int count, float lineHeight)
		{
			// The x is the anchor that format.Alignment aligns each line to. For a centred y with
			// top 10, height 100 and 3 lines of 20: 10 + (100 - 60) / 2 = 30.
			float x = this.style.HorizontalAlign == StringAlignment.Near ? this.bounds.Left
				: this.style.HorizontalAlign == StringAlignment.Far ? this.bounds.Right : this.bounds.Left + this.bounds.Width / 2;
			float height = count * lineHeight;
			float y = this.style.VerticalAlign == StringAlignment.Near ? this.bounds.Top
				: this.style.VerticalAlign == StringAlignment.Far ? this.bounds.Bottom - height : this.bounds.Top + (this.bounds.Height - height) / 2;
			return new PointF(x, y);
		}

		#endregion //Layout

		#region Drawing

		/// <summary>
		/// Draws the text.
		/// </summary>
		public override void Draw(Graphics g)
		{
			// Layout takes this lock again; Monitor locks are re-entrant, so the nested lock does
			// not block.
			lock (measure)
			{
				Font font;
				string[] lines = this.Layout(out font);
				// This height comes from g, whose resolution can differ from the surface the lines
				// were fitted on.
				float lineHeight = font.GetHeight(g);
				PointF origin = this.Origin(lines.Length, lineHeight);
				// Restore at the end keeps this rotation and clip off later primitives.
				System.Drawing.Drawing2D.GraphicsState state = g.Save();
				if (this.rotation != 0)
				{
					// Move the centre to the origin, turn, then move back, so the turn is about
					// the box's centre.
					PointF center = new PointF(this.bounds.Left + this.bounds.Width / 2, this.bounds.Top + this.bounds.Height / 2);
					g.TranslateTransform(center.X, center.Y);
					g.RotateTransform(this.rotation);
					g.TranslateTransform(-center.X, -center.Y);
				}
				if (this.style.ClipText)
				{
					g.SetClip(this.bounds);
				}
				using (Brush brush = new SolidBrush(this.style.FontColor))
				using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
				{
					format.Alignment = this.style.HorizontalAlign;
					// Lines are already broken by Wrap, so no further wrapping. Clipping comes
					// only from SetClip when ClipText is set.
					format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
					for (int i = 0; i < lines.Length; i++)
					{
						g.DrawString(lines[i], font, brush, origin.X, origin.Y + i * lineHeight, format);
					}
				}
				g.Restore(state);
				this.ReleaseFont(font);
			}
		}

		/// <summary>
		/// Writes the text as SVG text elements, one a line.
		/// </summary>
		public override void WriteSvg(TextWriter writer, string id)
		{
			Font font;
			string[] lines = this.Layout(out font);
			float lineHeight = font.GetHeight(96);
			// SVG y is the baseline, so the ascent in pixels is added to each line's top. For 12
			// pt: 16 px, and with an ascent of 0.9 em, 14.4 px.
			float ascent = font.SizeInPoints * 96 / 72 * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
			PointF origin = this.Origin(lines.Length, lineHeight);
			writer.Write("<g");
			if (this.rotation != 0)
			{
				// SVG rotate(angle cx cy) turns about the same centre as Draw does.
				writer.Write(" transform=\"rotate(" + Num(this.rotation) + " " + Num(this.bounds.Left + this.bounds.Width / 2) + " " + Num(this.bounds.Top + this.bounds.Height / 2) + ")\"");
			}
			writer.Write(">");
			if (this.style.ClipText)
			{
				// The caller's id names the clip path, so it must be unique in the document.
				writer.Write("<clipPath id=\"" + id + "\"><rect x=\"" + Num(this.bounds.X) + "\" y=\"" + Num(this.bounds.Y) + "\" width=\"" + Num(this.bounds.Width) + "\" height=\"" + Num(this.bounds.Height) + "\"/></clipPath><g clip-path=\"url(#" + id + ")\">");
			}
			writer.Write("<g");
			string anchor = this.style.HorizontalAlign == StringAlignment.Near ? "start" : this.style.HorizontalAlign == StringAlignment.Far ? "end" : "middle";
			writer.WriteLine(" font-family=\"" + SecurityElement.Escape(font.FontFamily.Name) + "\" font-size=\"" + Num(font.SizeInPoints * 96 / 72) + "\""
				+ (font.Bold ? " font-weight=\"bold\"" : "") + (font.Italic ? " font-style=\"italic\"" : "") + " fill=\"" + SvgColor(this.style.FontColor) + "\" text-anchor=\"" + anchor + "\">");
			for (int i = 0; i < lines.Length; i++)
			{
				writer.WriteLine("<text x=\"" + Num(origin.X) + "\" y=\"" + Num(origin.Y + i * lineHeight + ascent) + "\"" + (font.Underline ? " text-decoration=\"underline\"" : "") + " xml:space=\"preserve\">" + SecurityElement.Escape(lines[i]) + "</text>");
			}
			// Closes the font group, the clip group when one was opened, and the outer group.
			writer.WriteLine(this.style.ClipText ? "</g></g></g>" : "</g></g>");
			this.ReleaseFont(font);
		}

		#endregion //Drawing
	}
}
