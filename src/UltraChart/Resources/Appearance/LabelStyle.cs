namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using System.Drawing;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// How a label's text is drawn in its box: font, colour, alignment and fitting.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LabelStyle : ChartAppearance
	{
		#region Fields

		private Font font;
		private Color fontColor;
		private bool fontSizeBestFit;
		private bool clipText;
		private bool wrapText;
		private StringAlignment horizontalAlign;
		private StringAlignment verticalAlign;
		private TextOrientation orientation;

		#endregion //Fields

		/// <summary>
		/// Creates a label style from all its settings.
		/// </summary>
		public LabelStyle(Font font, Color fontColor, bool fontSizeBestFit, bool clipText, bool wrapText, StringAlignment horizontalAlign, StringAlignment verticalAlign, TextOrientation orientation)
		{
			this.font = font;
			this.fontColor = fontColor;
			this.fontSizeBestFit = fontSizeBestFit;
			this.clipText = clipText;
			this.wrapText = wrapText;
			this.horizontalAlign = horizontalAlign;
			this.verticalAlign = verticalAlign;
			this.orientation = orientation;
		}

		#region Properties

		/// <summary>
		/// The font of the text.
		/// </summary>
		[NotifyParentProperty(true)]
		public Font Font
		{
			get { return this.font; }
			set { this.font = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The colour of the text.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color FontColor
		{
			get { return this.fontColor; }
			set { this.fontColor = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// Shrinks the font until the text fits its box.
		/// </summary>
		[NotifyParentProperty(true)]
		public bool FontSizeBestFit
		{
			get { return this.fontSizeBestFit; }
			set { this.fontSizeBestFit = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// Cuts off the text outside its box.
		/// </summary>
		[NotifyParentProperty(true)]
		public bool ClipText
		{
			get { return this.clipText; }
			set { this.clipText = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// Breaks the text into lines that fit the width of its box.
		/// </summary>
		[NotifyParentProperty(true)]
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The horizontal alignment of the text in its box.
		/// </summary>
		[NotifyParentProperty(true)]
		public StringAlignment HorizontalAlign
		{
			get { return this.horizontalAlign; }
			set { this.horizontalAlign = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The vertical alignment of the text in its box.
		/// </summary>
		[NotifyParentProperty(true)]
		public StringAlignment VerticalAlign
		{
			get { return this.verticalAlign; }
			set { this.verticalAlign = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The orientation of the text.
		/// </summary>
		[NotifyParentProperty(true)]
		public TextOrientation Orientation
		{
			get { return this.orientation; }
			set { this.orientation = value; this.UpdateAll(false, true); }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns a copy of this label style, bound to no chart.
		/// </summary>
		public LabelStyle Clone()
		{
			return new LabelStyle(this.font, this.fontColor, this.fontSizeBestFit, this.clipText, this.wrapText, this.horizontalAlign, this.verticalAlign, this.orientation);
		}

		/// <summary>
		/// Returns true where the other label style has the same settings.
		/// </summary>
		public bool Match(LabelStyle other)
		{
			return other != null && object.Equals(this.font, other.font) && this.fontColor == other.fontColor
				&& this.fontSizeBestFit == other.fontSizeBestFit && this.clipText == other.clipText && this.wrapText == other.wrapText
				&& this.horizontalAlign == other.horizontalAlign && this.verticalAlign == other.verticalAlign && this.orientation == other.orientation;
		}

		#endregion //Methods
	}
}
