namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// The settings of a line chart.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LineChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private const LineDrawStyle DEFAULT_DRAWSTYLE = LineDrawStyle.Solid;
		private const LineCapStyle DEFAULT_CAPSTYLE = LineCapStyle.NoAnchor;
		private const bool DEFAULT_MIDPOINTANCHORS = true;
		private const NullHandling DEFAULT_NULLHANDLING = NullHandling.Zero;
		private const int DEFAULT_THICKNESS = 2;

		private LineDrawStyle drawStyle = DEFAULT_DRAWSTYLE;
		private LineCapStyle startStyle = DEFAULT_CAPSTYLE;
		private LineCapStyle endStyle = DEFAULT_CAPSTYLE;
		private bool midPointAnchors = DEFAULT_MIDPOINTANCHORS;
		private NullHandling nullHandling = DEFAULT_NULLHANDLING;
		private int thickness = DEFAULT_THICKNESS;

		#endregion //Fields

		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public LineChartAppearance(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The dash style of the lines.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_DRAWSTYLE)]
		public LineDrawStyle DrawStyle
		{
			get { return this.drawStyle; }
			set { this.drawStyle = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The cap at the start of the lines.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_CAPSTYLE)]
		public LineCapStyle StartStyle
		{
			get { return this.startStyle; }
			set { this.startStyle = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The cap at the end of the lines.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_CAPSTYLE)]
		public LineCapStyle EndStyle
		{
			get { return this.endStyle; }
			set { this.endStyle = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// Whether the data points of the lines are marked.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_MIDPOINTANCHORS)]
		public bool MidPointAnchors
		{
			get { return this.midPointAnchors; }
			set { this.midPointAnchors = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// How null values are plotted.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_NULLHANDLING)]
		public NullHandling NullHandling
		{
			get { return this.nullHandling; }
			set { this.nullHandling = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The width of the lines, in pixels.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_THICKNESS)]
		public int Thickness
		{
			get { return this.thickness; }
			set { this.thickness = value; this.UpdateAll(false, true); }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Resets DrawStyle.
		/// </summary>
		public void ResetDrawStyle()
		{
			this.DrawStyle = DEFAULT_DRAWSTYLE;
		}

		/// <summary>
		/// Resets StartStyle.
		/// </summary>
		public void ResetStartStyle()
		{
			this.StartStyle = DEFAULT_CAPSTYLE;
		}

		/// <summary>
		/// Resets EndStyle.
		/// </summary>
		public void ResetEndStyle()
		{
			this.EndStyle = DEFAULT_CAPSTYLE;
		}

		/// <summary>
		/// Resets MidPointAnchors.
		/// </summary>
		public void ResetMidPointAnchors()
		{
			this.MidPointAnchors = DEFAULT_MIDPOINTANCHORS;
		}

		/// <summary>
		/// Resets NullHandling.
		/// </summary>
		public void ResetNullHandling()
		{
			this.NullHandling = DEFAULT_NULLHANDLING;
		}

		/// <summary>
		/// Resets Thickness.
		/// </summary>
		public void ResetThickness()
		{
			this.Thickness = DEFAULT_THICKNESS;
		}

		/// <summary>
		/// Returns true where a setting differs from its default.
		/// </summary>
		public override bool ShouldSerialize()
		{
			return this.drawStyle != DEFAULT_DRAWSTYLE || this.startStyle != DEFAULT_CAPSTYLE || this.endStyle != DEFAULT_CAPSTYLE
				|| this.midPointAnchors != DEFAULT_MIDPOINTANCHORS || this.nullHandling != DEFAULT_NULLHANDLING || this.thickness != DEFAULT_THICKNESS;
		}

		#endregion //Methods
	}
}
