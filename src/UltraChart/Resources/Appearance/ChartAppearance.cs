namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// Base of the chart's appearance objects: binds them to their chart and tells it of changes.
	/// </summary>
	public class ChartAppearance
	{
		#region Fields

		/// <summary>
		/// The chart this appearance belongs to.
		/// </summary>
		protected IChartComponent component;

		private bool noUpdate;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Creates an appearance bound to no chart.
		/// </summary>
		public ChartAppearance()
		{
		}

		/// <summary>
		/// Creates an appearance bound to a chart.
		/// </summary>
		public ChartAppearance(IChartComponent component)
		{
			this.component = component;
		}

		#endregion //Constructors

		#region Methods

		/// <summary>
		/// Binds this appearance to a chart.
		/// </summary>
		public virtual void SetComponent(IChartComponent component)
		{
			this.component = component;
		}

		/// <summary>
		/// Returns true while changes don't invalidate the chart.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool GetNoUpdate()
		{
			return this.noUpdate;
		}

		/// <summary>
		/// Turns off, or on again, the invalidation of the chart on changes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetNoUpdate(bool noUpdate)
		{
			this.noUpdate = noUpdate;
		}

		/// <summary>
		/// Marks the chart to be drawn again, unless updates are off.
		/// </summary>
		protected void UpdateAll(bool dataChanged, bool layoutChanged)
		{
			if (!this.noUpdate && this.component != null)
			{
				this.component.Invalidate(CacheLevel.LayerLevelCache);
			}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException where value is outside [min, max].
		/// </summary>
		protected void ValidatePropertyInt(string name, int value, int min, int max)
		{
			if (value < min || value > max)
			{
				throw new ArgumentOutOfRangeException(name, value, name + " must be between " + min + " and " + max + ".");
			}
		}

		#endregion //Methods
	}

	/// <summary>
	/// Base of the settings of one chart type.
	/// </summary>
	public class ChartTypeAppearance : ChartAppearance
	{
		/// <summary>
		/// Creates the settings bound to no chart.
		/// </summary>
		public ChartTypeAppearance()
		{
		}

		/// <summary>
		/// Creates the settings bound to a chart.
		/// </summary>
		public ChartTypeAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Returns true where a setting differs from its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize()
		{
			return false;
		}
	}
}
