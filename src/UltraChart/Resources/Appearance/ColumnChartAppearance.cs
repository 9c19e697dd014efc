namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// The settings of a column chart.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ColumnChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private const int DEFAULT_COLUMNSPACING = 0;
		private const int DEFAULT_SERIESSPACING = 1;
		private const NullHandling DEFAULT_NULLHANDLING = NullHandling.Zero;

		private int columnSpacing = DEFAULT_COLUMNSPACING;
		private int seriesSpacing = DEFAULT_SERIESSPACING;
		private NullHandling nullHandling = DEFAULT_NULLHANDLING;

		#endregion //Fields

		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public ColumnChartAppearance(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The space between the columns of a group, in column widths.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_COLUMNSPACING)]
		public int ColumnSpacing
		{
			get { return this.columnSpacing; }
			set { this.columnSpacing = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The space between groups of columns, in column widths.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_SERIESSPACING)]
		public int SeriesSpacing
		{
			get { return this.seriesSpacing; }
			set { this.seriesSpacing = value; this.UpdateAll(false, true); }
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

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Resets ColumnSpacing.
		/// </summary>
		public void ResetColumnSpacing()
		{
			this.ColumnSpacing = DEFAULT_COLUMNSPACING;
		}

		/// <summary>
		/// Resets SeriesSpacing.
		/// </summary>
		public void ResetSeriesSpacing()
		{
			this.SeriesSpacing = DEFAULT_SERIESSPACING;
		}

		/// <summary>
		/// Resets NullHandling.
		/// </summary>
		public void ResetNullHandling()
		{
			this.NullHandling = DEFAULT_NULLHANDLING;
		}

		/// <summary>
		/// Returns true where a setting differs from its default.
		/// </summary>
		public override bool ShouldSerialize()
		{
			return this.columnSpacing != DEFAULT_COLUMNSPACING || this.seriesSpacing != DEFAULT_SERIESSPACING || this.nullHandling != DEFAULT_NULLHANDLING;
		}

		#endregion //Methods
	}
}
