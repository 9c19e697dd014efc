namespace Infragistics.UltraChart.Core
{
	#region Using directives
	#endregion Using directives

	/// <summary>
	/// An <c>IScrollScaleWindow</c> is a thing that can be scrolled, scaled, and has a
	/// visible window.
	/// </summary>
	public interface IScrollScaleWindow
	{
		/// <summary>
		/// Sets or gets the scroll offset.
		/// </summary>
		/// <value><c>double</c></value>
		double Scroll 
		{
			// Offset that moves the visible window along the axis; read together with Scale.
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the scale-factor value.
		/// </summary>
		/// <value><c>double</c></value>
		double Scale 
		{
			// Scale factor of the axis; with Scroll it decides the visible window within Minimum
			// and Maximum.
			get;
			set;
		}

		/// <summary>
		/// Gets the axis's minimum.
		/// </summary>
		/// <value><c>object</c></value>
		object Minimum 
		{ 
			// Writable as well as readable, though the summary describes only getting.
			get;
			set;
		}

		/// <summary>
		/// Gets the axis's maximum.
		/// </summary>
		/// <value><c>object</c></value>
		object Maximum 
		{ 
			get;
			set;
		}

		/// <summary>
		/// Gets the total range of the axis. This is determined by scale, scroll, and
		/// the minimum and maximum values.
		/// </summary>
		/// <value><c>object</c></value>
		object TotalRange 
		{ 
			// Read-only; depends on Scale, Scroll, Minimum and Maximum, so it changes whenever any
			// of them is set.
			get;
		}

		/// <summary>
		/// Returns the minimum of the visible portion of the axis.
		/// </summary>
		/// <value><c>object</c></value>
		object WindowMinimum 
		{ 
			// Writable as well as readable; bounds the visible part of the axis together with
			// WindowMaximum.
			get;
			set;
		}

		/// <summary>
		/// Returns the maximum of the visible portion of the axis.
		/// </summary>
		/// <value><c>object</c></value>
		object WindowMaximum 
		{ 
			get;
			set;
		}

		/// <summary>
		/// Return the range of the visible portion of the axis.
		/// </summary>
		/// <value><c>object</c></value>
		object WindowRange 
		{ 
			// Read-only span between WindowMinimum and WindowMaximum.
			get;
		}
	}
}
