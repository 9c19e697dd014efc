namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// How a shape is filled: a colour, a stop colour and the gradient between them.
	/// </summary>
	[TypeConverter(typeof(PaintElementConverter))]
	public class PaintElement : ChartAppearance
	{
		#region Fields

		private Color fill = Color.Empty;
		private Color fillStopColor = Color.Empty;
		private GradientStyle fillGradientStyle = GradientStyle.None;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Creates an empty paint element.
		/// </summary>
		public PaintElement()
		{
		}

		/// <summary>
		/// Creates a paint element of a fill, a stop colour and a gradient style.
		/// </summary>
		public PaintElement(Color fill, Color fillStopColor, GradientStyle fillGradientStyle)
		{
			this.fill = fill;
			this.fillStopColor = fillStopColor;
			this.fillGradientStyle = fillGradientStyle;
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The fill colour.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color Fill
		{
			get { return this.fill; }
			set { this.fill = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The colour the gradient ends in.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color FillStopColor
		{
			get { return this.fillStopColor; }
			set { this.fillStopColor = value; this.UpdateAll(false, true); }
		}

		/// <summary>
		/// The gradient from the fill to the stop colour.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(GradientStyle.None)]
		public GradientStyle FillGradientStyle
		{
			get { return this.fillGradientStyle; }
			set { this.fillGradientStyle = value; this.UpdateAll(false, true); }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns a copy of this paint element, bound to no chart.
		/// </summary>
		public PaintElement Clone()
		{
			return new PaintElement(this.fill, this.fillStopColor, this.fillGradientStyle);
		}

		/// <summary>
		/// Returns true where the other paint element has the same settings.
		/// </summary>
		public bool Match(PaintElement other)
		{
			return other != null && this.fill == other.fill && this.fillStopColor == other.fillStopColor && this.fillGradientStyle == other.fillGradientStyle;
		}

		#endregion //Methods
	}

	/// <summary>
	/// A list of paint elements.
	/// </summary>
	public class PaintElementCollection : CollectionBase
	{
		private IChartComponent chartComponent;

		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public PaintElementCollection(IChartComponent component)
		{
			this.chartComponent = component;
		}

		/// <summary>
		/// The chart the paint elements belong to.
		/// </summary>
		[Browsable(false)]
		public IChartComponent ChartComponent
		{
			get { return this.chartComponent; }
			set
			{
				this.chartComponent = value;
				foreach (PaintElement pe in this.List)
				{
					pe.SetComponent(value);
				}
			}
		}

		/// <summary>
		/// The paint element at an index.
		/// </summary>
		public PaintElement this[int index]
		{
			get { return (PaintElement)this.List[index]; }
		}

		/// <summary>
		/// Adds a paint element and returns its index.
		/// </summary>
		public int Add(PaintElement pe)
		{
			pe.SetComponent(this.chartComponent);
			return this.List.Add(pe);
		}
	}

	/// <summary>
	/// Shows a paint element's settings as expandable properties.
	/// </summary>
	public class PaintElementConverter : ExpandableObjectConverter
	{
	}
}
