namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Web;
	using System.ComponentModel;
	using System.Web.UI;

    using Infragistics.UltraChart.Shared.Styles;
	/// <summary>
	/// Describes the settings of a chart type that
	/// represents data as nested rectangles with 3D floating effect.
	/// </summary>
	/// <UnderlyingChartTypeSpecific>
	/// Single data series</UnderlyingChartTypeSpecific>
	public class TreeMapChartAppearance : ChartTypeAppearance
	{
		#region Constants

		private const int DEFAULT_MARGIN = 6;
		internal static readonly int[] DEFAULT_INDEXORDER = null;
		internal const int DEFAULT_SIZEVALUEINDEX = -1;
		private const string DEFAULT_SIZEVALUELABEL = "SIZE_LABEL";
		internal const int DEFAULT_COLORVALUEINDEX = -1;
		private const string DEFAULT_COLORVALUELABEL = "COLOR_LABEL";
		/// <summary>
		/// This is shared by every instance and used as the comparison baseline for serialization.
		/// Instances work on clones and never on this object.
		/// </summary>
		private static readonly LabelStyle DEFAULT_LABELSTYLE = new LabelStyle( new Font ("Microsoft Sans Serif", 7.8f), Color.Black, false, true, false, StringAlignment.Near, StringAlignment.Near, TextOrientation.Horizontal);
		private static readonly Color DEFAULT_BORDERCOLOR = Color.Gray;
		private const bool DEFAULT_DISABLECOLORVALUES = false;
		private const TreeMapType DEFAULT_TREEMAPTYPE = TreeMapType.Rectangular;
		private const int DEFAULT_BORDERWIDTH = 1;
		private const bool DEFAULT_SHOWLABELS = true;
		private const bool DEFAULT_SHOWCOLORINTERVALAXIS = true;
		/// <summary>
		/// This is shared by every instance and used as the comparison baseline for serialization.
		/// Instances work on clones and never on this object.
		/// </summary>
		private static readonly PaintElement DEFAULT_LEAFPE = new PaintElement(Color.Silver, Color.Gold, GradientStyle.HorizontalBump);
		private const bool DEFAULT_USELEAFPE = false;
		private const double DEFAULT_ROTATION = 45d;
		private const string DEFAULT_CHARTTITLE = "";

		#endregion //Constants

		#region Class Variables

		private int[]         _indexOrder;
		private int			_margin = DEFAULT_MARGIN;
		private LabelStyle    _labelStyle = DEFAULT_LABELSTYLE;
		private TreeMapType	_treeMapType;
		private int			_sizeValueIndex = DEFAULT_SIZEVALUEINDEX;
		private string		_sizeValueLabel = DEFAULT_SIZEVALUELABEL;
		private int			_colorValueIndex = DEFAULT_COLORVALUEINDEX;
		private string		_colorValueLabel = DEFAULT_COLORVALUELABEL;
		private PaintElementCollection _PE;
		private Color			_borderColor = DEFAULT_BORDERCOLOR;
		private int			_borderWidth =DEFAULT_BORDERWIDTH;
		private bool		_showLabels = DEFAULT_SHOWLABELS;
		private bool		_showColorIntervalAxis = DEFAULT_SHOWCOLORINTERVALAXIS;
		private PaintElement	_leafPE;
		private bool		_useLeafPE = DEFAULT_USELEAFPE;
		private bool		_disableColorValues = DEFAULT_DISABLECOLORVALUES;
		private double		_rotation = DEFAULT_ROTATION;
		private string		_chartTitle = DEFAULT_CHARTTITLE;
		private bool		_ShowHeadersForUnlabeledPoints = true;

		/// <summary>
		/// Entry order is significant: on overlap, _getColorIntervalForValue prefers entries added
		/// later. Any non-empty list makes ShouldSerialize return true.
		/// </summary>
		internal ArrayList		_colorIntervals = new ArrayList();

		#endregion //Class Variables

		#region Constructor

		/// <summary>
		/// The default constructor for the TreeMapChartAppearance class.
		/// </summary>
		public TreeMapChartAppearance() : this( null ) 
		{
		}

		/// <summary>
		/// The constructor for the TreeMapChartAppearance class.
		/// </summary>
		/// <param name="component">The IChartComponent for which this TreeMapChartAppearance was created.</param>
		public TreeMapChartAppearance( IChartComponent component ) : base( component )
		{
			// The static defaults are cloned so that editing this instance's LabelStyle or
			// StaticLeafPE cannot alter the shared objects. The ShouldSerialize methods compare
			// against those shared objects with Match. This replaces the field initializer's
			// shared reference.
			_labelStyle = DEFAULT_LABELSTYLE.Clone( );
			this._labelStyle.SetComponent( component );
			_PE=new PaintElementCollection(component);
			_leafPE = DEFAULT_LEAFPE.Clone();
			this._leafPE.SetComponent( component );
		}

		#endregion //Constructor

		#region Properties

		#region Margin
		/// <summary>
		/// Gets or sets the margin to be maintained between the plot area and the surrounding surface.
		/// </summary>
		/// <value>
		/// an integer representing the pixel size of the margin.
		/// </value>
		[LocalizedDescription("SR_TreeMapChartAppearance_Margin")]
		[NotifyParentProperty(true)]
		[DefaultValue(DEFAULT_MARGIN)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public int Margin
		{
			get
			{ 
				return this._margin; 
			}
			set
			{
				// Only Margin is range-checked, to 0 through 100, and the check runs before the
				// value is stored.
				this.ValidatePropertyInt( "Margin", value, 0, 100 );
				this._margin = value;
				// Every setter stores first and then calls UpdateAll, so the update reads the new
				// value.
				this.UpdateAll( false, true );
			}

		}
 
		#endregion //Margin

		#region IndexOrder

		/// <summary>
		/// Gets or sets an array that determines which value, of all the values associated with the ChartItem, should be displayed in the labels.
		/// </summary>
		/// <value>an integer array containing the index values</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_IndexOrder")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public int[] IndexOrder
		{
			get
			{ 
				return this._indexOrder; 
			}
			set
			{
				// Null stands for the default, since DEFAULT_INDEXORDER is null.
				this._indexOrder = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //IndexOrder

		#region LabelStyle
		/// <summary>
		/// Gets or sets a LabelStyle object that determines how the label text in the plot area will be rendered.
		/// </summary>
		/// <value>a ChartLabelStyle object</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_LabelStyle")]		
		[NotifyParentProperty(true)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public LabelStyle LabelStyle
		{
			get
			{ 
				return this._labelStyle; 
			}
			set
			{
				// The assigned object is stored as given. It is bound to the component only when
				// SetComponent runs.
				this._labelStyle = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //LabelStyle

		#region SizeValueIndex

		/// <summary>
		/// Gets or sets the index of the data value that determines an item's size.
		/// </summary>
		/// <value>an integer representing the index of the data series</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_SizeValueIndex")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_SIZEVALUEINDEX)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public int SizeValueIndex
		{ 
			get
			{ 
				return _sizeValueIndex; 
			}
			set
			{
				_sizeValueIndex = value;
				UpdateAll( false, true );
			}
		}

		#endregion //SizeValueIndex

		#region SizeValueLabel

		/// <summary>
		/// Gets or sets the text of the label generated for the size data item.
		/// </summary>
		/// <value>a string representing the text</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_SizeValueLabel")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_SIZEVALUELABEL)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string SizeValueLabel
		{ 
			get
			{ 
				return _sizeValueLabel; 
			}
			set
			{
				_sizeValueLabel = value;
				UpdateAll( false, true );
			}
		}

		#endregion //SizeValueLabel

		#region ColorValueIndex

		/// <summary>
		/// Gets or sets the index of the data value that implicitly determines an item's color.
		/// </summary>
		/// <value>an integer representing the index of the data series</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ColorValueIndex")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_COLORVALUEINDEX)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public int ColorValueIndex
		{ 
			get
			{ 
				return _colorValueIndex; 
			}
			set
			{
				_colorValueIndex = value;
				UpdateAll( false, true );
			}
		}

		#endregion //ColorValueIndex

		#region ColorValueLabel

		/// <summary>
		/// Gets or sets the text of the label generated for the color data item.
		/// </summary>
		/// <value>a string representing the text</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ColorValueLabel")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_COLORVALUELABEL)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string ColorValueLabel
		{ 
			get
			{ 
				return _colorValueLabel; 
			}
			set
			{
				_colorValueLabel = value;
				UpdateAll( false, true );
			}
		}

		#endregion //ColorValueLabel

		#region TreeMapType

		/// <summary>
		/// Gets or sets the kind of nested hierarchy that should be used.
		/// </summary>
		/// <value>a TreeMapType enumerated value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_TreeMapType")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_TREEMAPTYPE)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public TreeMapType TreeMapType
		{
			get
			{ 
				return _treeMapType; 
			}
			set
			{
				_treeMapType = value;
				UpdateAll( false, true );
			}
		}
		#endregion //TreeMapType

		#region PEs
		/// <summary>
		/// Gets or sets a collection of PaintElement objects that are referenced by chart types that utilize gradient colors.
		/// </summary>
		/// <value>a PaintElementCollection</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_PEs")]		
		[NotifyParentProperty(true)]		
		[Editor("Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Pelvalio.WebUI.UltraChart.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElementCollection PEs
		{ get { return this._PE; } }
 
		#endregion //PEs

		#region BorderColor
		/// <summary>
		/// Gets or sets the color of the border drawn around each rectangle.
		/// </summary>
		/// <value>a System.Drawing.Color object</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_BorderColor")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(typeof( Color ), "Gray")]
		[PersistenceMode(PersistenceMode.Attribute)]
		public Color BorderColor
		{
			get
			{ 
				return this._borderColor; 
			}
			set
			{
				this._borderColor = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //BorderColor

		#region BorderWidth
		/// <summary>
		/// Gets or sets the width, in pixels, of the border drawn around each rectangle.
		/// </summary>
		/// <value>an integer</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_BorderWidth")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_BORDERWIDTH )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public int BorderWidth
		{
			get
			{ 
				return this._borderWidth; 
			}
			set
			{
				this._borderWidth = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //BorderWidth

		#region LeafPE
        
		/// <summary>
		/// Gets or sets the paint element for terminal rectangles if the UseStaticLeafPE property is set to true.
		/// </summary>
		/// <value>A PaintElement object</value>
		[TypeConverter(typeof(PaintElementConverter))]
		[LocalizedDescription("SR_TreeMapChartAppearance_LeafPE")]		
		[NotifyParentProperty(true)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public PaintElement StaticLeafPE
		{
			get
			{ 
				return this._leafPE; 
			}
			set
			{
				// The assigned object is stored as given, and null is accepted. It is bound to the
				// component only when SetComponent runs.
				this._leafPE = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //LeafPE

		#region ShowLabels
		/// <summary>
		/// Determines whether to show the cell lables.
		/// </summary>
		/// <value>Boolean value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ShowLabels")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_SHOWLABELS )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool ShowLabels
		{
			get
			{ 
				return this._showLabels; 
			}
			set
			{
				this._showLabels = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //ShowLabels
		
		#region ShowColorIntervalAxis
		/// <summary>
		/// Determines whether to show the lengend for the color scale.
		/// </summary>
		/// <value>Boolean value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ShowColorIntervalAxis")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_SHOWCOLORINTERVALAXIS )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool ShowColorIntervalAxis
		{
			get
			{ 
				return this._showColorIntervalAxis; 
			}
			set
			{
				this._showColorIntervalAxis = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //ShowColorIntervalAxis

		#region UseLeafPE
        
		/// <summary>
		/// Determines whether to use a static paint element for terminal rectangles instead of the gradient effect.
		/// </summary>
		/// <value>Boolean value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_UseStaticLeafPE")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_USELEAFPE )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool UseStaticLeafPE
		{
			get
			{ 
				return this._useLeafPE; 
			}
			set
			{
				this._useLeafPE = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //UseLeafPE

		#region Rotation

		/// <summary>
		/// Gets or sets the angle, in degrees, at which to rotate displayed labels.
		/// </summary>
		/// <value>a double representing the angle</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_Rotation")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_ROTATION )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public double Rotation
		{ 
			get
			{ 
				return _rotation; 
			}
			set
			{
				_rotation = value;
				UpdateAll( false, true );
			}
		}

		#endregion //Rotation

		#region ChartTitle

		/// <summary>
		/// Gets or sets the text to be displayed above the control.
		/// </summary>
		/// <value>a string representing the title text</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ChartTitle")]		
		[NotifyParentProperty(true)]		
		[DefaultValue(DEFAULT_CHARTTITLE)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string ChartTitle
		{ 
			get
			{ 
				return _chartTitle; 
			}
			set
			{
				_chartTitle = value;
				UpdateAll( false, true );
			}
		}

		#endregion //ChartTitle

		#region DisableColorValues

		/// <summary>
		/// Determines whether color intervals and color value labels are used.
		/// </summary>
		/// <value>Boolean value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_DisableColorValues")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( DEFAULT_DISABLECOLORVALUES )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool DisableColorValues
		{
			get
			{ 
				return this._disableColorValues; 
			}
			set
			{
				this._disableColorValues = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //DisableColorValues

		#region ShowHeadersForUnlabeledPoints
		/// <summary>
		/// Determines if a header should be applied to values uptil a label is found.
		/// </summary>
		/// <value>Boolean value</value>
		[LocalizedDescription("SR_TreeMapChartAppearance_ShowHeadersForUnlabeledPoints")]		
		[NotifyParentProperty(true)]		
		[DefaultValue( true )]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool ShowHeadersForUnlabeledPoints
		{
			get
			{ 
				return this._ShowHeadersForUnlabeledPoints; 
			}
			set
			{
				this._ShowHeadersForUnlabeledPoints = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion //ShowHeadersForUnlabeledPoints

		#region ColorInterval Class
		/// <summary>
		/// A bounded range of data values to which to map a range of colors.
		/// </summary>
		public class ColorInterval
		{
			/// <summary>
			/// The smallest data point value for which to apply this range's colors.
			/// </summary>
			public double StartValue;
			/// <summary>
			/// The lowest value in the range is assigned this color.
			/// </summary>
			public Color  StartColor;
			
			/// <summary>
			/// The largest data point value for which to apply this range's colors.
			/// </summary>
			public double EndValue;
			/// <summary>
			/// The highest value in the range is assigned this color.
			/// </summary>
			public Color  EndColor;
			
			/// <summary>
			/// Custom label text to display in the Color Key for a custom category
			/// </summary>
			public string CustomLabel;

			/// <summary>
			/// Constructor for this Color Interval class
			/// </summary>
			/// <param name="sValue">Data point value for the start of the range</param>
			/// <param name="sColor">Color to assign to the start of the range. If the start value is the lowest, 
			/// all values less than the start value will be rendered in this color.  If the end value is the 
			/// highest, all values greater than the end value will be rendered in the end color.</param>
			/// <param name="eValue">Data point value for the end of the range</param>
			/// <param name="eColor">Color to assign to the end of the range. If the start value is the lowest, 
			/// all values less than the start value will be rendered in the start color.  If the end value is the 
			/// highest, all values greater than the end value will be rendered in this color.</param>
			public ColorInterval(double sValue, Color sColor, double eValue, Color eColor) 
			{
				// Only the values are swapped when given in reverse. sColor stays StartColor, so
				// it becomes attached to the smaller value.
				if (eValue < sValue)
				{
					double temp = eValue;
					eValue = sValue;
					sValue = temp;
				}
				StartValue = sValue;
				StartColor = sColor;
				EndValue = eValue;
				EndColor = eColor;
				CustomLabel=null;
			}
			
			/// <summary>
			/// Constructor for customized color intervals.
			/// </summary>
			/// <param name="sValue"></param>
			/// <param name="sColor"></param>
			/// <param name="eValue"></param>
			/// <param name="eColor"></param>
			/// <param name="customLabel"></param>
			public ColorInterval(double sValue, Color sColor, double eValue, Color eColor,string customLabel) 
			{
				// Unlike the four-argument constructor, reversed bounds are rejected here rather
				// than swapped. Equal bounds are accepted.
				if(eValue < sValue)
				{
					throw new ArgumentException("ColorInterval Start Value must be <= End Value.");
				}
				StartValue = sValue;
				StartColor = sColor;
				EndValue = eValue;
				EndColor = eColor;
				CustomLabel = customLabel;
			}
			
			/// <summary>
			/// Inclusively determines whether a value is within an interval.
			/// </summary>
			/// <param name="value">The point value to check.</param>
			/// <returns>Whether the value falls within the interval.</returns>
			public bool Contains(double value) 
			{
				// StartValue always matches, even in a zero-width interval. Past that the range is
				// half-open, so EndValue itself is not contained unless it equals StartValue. For
				// [0,10], Contains(10) is false, and the lookup then reaches the interval through
				// the low fallback instead.
				if (value == StartValue) 
					return true;
				else if ((StartValue <= value) && (value < EndValue))
					return true;
				else
					return false;
			}
			
		}
		#endregion //ColorInterval Class

		#endregion //Properties

		#region Methods

		#region AddColorInterval
		/// <summary>
		/// Adds a new mapping of data values to colors from one color to another.
		/// </summary>
		/// <param name="StartValue">The minimum data value to which to apply the colors.</param>
		/// <param name="StartColor">The color to assign to the first data value in the range.  If the start 
		/// value is not the lowest value, the colors in the range are distributed among the following values.
		/// However, if it is the lowest, all values less than this value are assigned this color.</param>
		/// <param name="EndValue">The maximum data value to which to apply the colors.</param>
		/// <param name="EndColor">The color to assign to the first data value in the range.  If the end 
		/// value is not the highest value, the colors in the range are distributed among the preceding values.
		/// However, if it is the highest, all values greater than this value are assigned this color.</param>
		public void AddColorInterval( double StartValue, Color StartColor, double EndValue, Color EndColor ) 
		{
			// Reversed bounds are swapped by the four-argument ColorInterval constructor rather
			// than rejected.
			_colorIntervals.Add(new ColorInterval(StartValue, StartColor, EndValue, EndColor));
			UpdateAll( false, true );
		}
		#endregion //AddColorInterval

		#region AddColorValue
		/// <summary>
		/// Adds a single data value to a color.
		/// </summary>
		/// <param name="Value">The data value.</param>
		/// <param name="ValueColor">The color to which to assign the data value.</param>
		public void AddColorValue( double Value, Color ValueColor )
		{
			// Adds a zero-width interval. Contains matches only this exact value. Values near it
			// reach it only through the lookup fallbacks.
			_colorIntervals.Add(new ColorInterval(Value, ValueColor, Value, ValueColor));
			UpdateAll( false, true );
		}
		#endregion //AddColorValue

		#region ClearColorIntervals
		/// <summary>
		/// Removes all color assignments.
		/// </summary>
		public void ClearColorIntervals( )
		{
			// Clears the existing list in place, unlike Reset, which replaces it.
			_colorIntervals.Clear();
			UpdateAll( false, true );
		}
		#endregion //ClearColorIntervals

		#region _getColorIntervalForValue
		/// <summary>
		/// Later-added intervals win where ranges overlap, because the list is scanned from the end
		/// and the first interval that contains the value is returned. A value outside every
		/// interval falls back to the interval with the largest EndValue at or below it. Only if
		/// there is none does it use the interval with the smallest StartValue above it. For
		/// example, with [0,10] and [20,30], 15 and 30 both resolve to [0,10] and 40 resolves to
		/// [20,30]. -5 resolves to [20,30].
		/// </summary>
		private ColorInterval _getColorIntervalForValue(double value) 
		{
			// the closing point interval of the closest interval less than the value
			ColorInterval lowFallbackInterval = null;
			// the starting point interval of the closest interval greater than the value			
			ColorInterval highFallbackInterval = null; 

			for (int i = _colorIntervals.Count - 1; i >= 0; i--) 
			{
				ColorInterval interval = (ColorInterval)_colorIntervals[i];
				if (interval.Contains(value)) 
				{
					return interval;
				}
				if (interval.EndValue <= value) 
				{
					// The strict comparison keeps the first interval found among equal EndValues.
					// Because the scan runs backwards, that is the most recently added one. The
					// same holds for equal StartValues at 717.
					if (lowFallbackInterval == null || interval.EndValue > lowFallbackInterval.EndValue) 
					{
						lowFallbackInterval = interval;
					}
				} 
				else if (interval.StartValue > value) 
				{
					if (highFallbackInterval == null || interval.StartValue < highFallbackInterval.StartValue) 
					{
						highFallbackInterval = interval;
					}
				}
			}
			if (lowFallbackInterval != null) 
			{
				return lowFallbackInterval;
			} 
			else if (highFallbackInterval != null) 
			{
				return highFallbackInterval;
			} 
			else 
			{
				return null;
			}
		}
		#endregion //_getColorIntervalForValue

		#region GetColorForValue
		/// <summary>
		/// Gets the color assigned to a given data value.
		/// </summary>
		/// <param name="value">The data value.</param>
		/// <returns>The color assigned to the data value.</returns>
		internal Color GetColorForValue(double value) 
		{
			// Color.Empty signals that no color mapping applies.
			if (_colorIntervals.Count == 0) 
			{
				return Color.Empty;
			}
			ColorInterval interval = _getColorIntervalForValue(value);
			// With a non-empty list, a null result occurs only when every comparison in the lookup
			// fails, for example when value is NaN.
			if (interval == null) 
			{
				return Color.Empty;
			}
			return GetColorForValueAndInterval(value, interval);
		}
		#endregion //GetColorForValue

		#region GetColorForValueAndInterval
		/// <summary>
		/// Gets a specific color assigned to a given data value from within a range.
		/// </summary>
		/// <param name="value">The data value.</param>
		/// <param name="interval">The range.</param>
		/// <returns>The color interpolated by the data value from the minimum and maximum color values for a range.</returns>
		internal Color GetColorForValueAndInterval(double value, ColorInterval interval) 
		{
			double intervalStart = interval.StartValue;
			double intervalEnd = interval.EndValue;

			// The fields are public and can be changed after construction, so reversed bounds are
			// possible here. In that case the result is Color.Empty.
			if (intervalEnd < intervalStart) 
			{
				return Color.Empty;
			}
			// Equal colors are returned before any arithmetic, keeping their alpha. This also
			// covers single values added through AddColorValue.
			if (interval.StartColor == interval.EndColor) 
			{
				return interval.StartColor;
			}

			if (value <= intervalStart) 
			{
				return interval.StartColor;
			}
			if (value >= intervalEnd) 
			{
				return interval.EndColor;
			}

			double difference = value;
			double rStart = interval.StartColor.R;
			double rEnd = interval.EndColor.R; 
			double gStart = interval.StartColor.G; 
			double gEnd = interval.EndColor.G; 
			double bStart = interval.StartColor.B; 
			double bEnd = interval.EndColor.B; 
			
			// zero the range
			intervalEnd -= intervalStart;
			// Shifts value and range so the start sits at 0. difference / intervalEnd is then the
			// fraction of the way through the interval.
			difference -= intervalStart;
			intervalStart -= intervalStart;

			// The clamps above guarantee StartValue < value < EndValue here, so the shifted
			// intervalEnd is positive and the division cannot be by zero. Moving those checks
			// below this line would break zero-width intervals.
			double per = difference / intervalEnd;

			double r = rStart + (rEnd - rStart) * per;
			double g = gStart + (gEnd - gStart) * per;
			double b = bStart + (bEnd - bStart) * per;

			// For example, interpolating from (255,0,0) at 0 to (0,0,255) at 10 for value 2.5
			// gives per = 0.25. That yields r = 191.25 and b = 63.75, which Convert.ToInt32 rounds
			// to 191 and 64. Exact .5 values round to the even integer. The three-argument
			// FromArgb gives alpha 255, so the interval colors' alpha is dropped on this path
			// only.
			return Color.FromArgb(System.Convert.ToInt32(r), System.Convert.ToInt32(g), System.Convert.ToInt32(b));

		}
		#endregion //GetColorForValueAndInterval

		#region Design-Time Serialization

		#region ShouldSerializeBorderColor
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the BorderColor property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the BorderColor property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeBorderColor()
		{
			return this.BorderColor != DEFAULT_BORDERCOLOR;
		}
		#endregion //ShouldSerializeBorderColor

		#region ShouldSerializeBorderWidth
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the BorderWidth property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the BorderWidth property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeBorderWidth()
		{
			return this.BorderWidth != DEFAULT_BORDERWIDTH;
		}
		#endregion //ShouldSerializeBorderWidth

		#region ShouldSerializeColorIntervals
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the ColorIntervals property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the ColorIntervals property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeColorIntervals()
		{
			// Any interval, including one added by AddColorValue, makes the color mapping
			// persistable.
			return this._colorIntervals.Count > 0;
		}
		#endregion //ShouldSerializeColorIntervals

		#region ShouldSerializeColorValueLabel
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the ColorValueLabel property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the ColorValueLabel property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeColorValueLabel()
		{
			return this.ColorValueLabel != DEFAULT_COLORVALUELABEL;
		}
		#endregion //ShouldSerializeColorValueLabel

		#region ShouldSerializeLabelIndex
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the LabelIndex property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the LabelIndex property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeLabelIndex()
		{
			// DEFAULT_INDEXORDER is null and the comparison is by reference. Any assigned array,
			// even an empty one or one with the same contents, counts as changed.
			return this.IndexOrder != DEFAULT_INDEXORDER;
		}
		#endregion //ShouldSerializeLabelIndex

		#region ShouldSerializeLabelStyle
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the LabelStyle property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the LabelStyle property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeLabelStyle()
		{
			// A null LabelStyle counts as unchanged. Otherwise Match against the shared default
			// decides.
			return this.LabelStyle != null && !this.LabelStyle.Match( DEFAULT_LABELSTYLE );
		}
		#endregion //ShouldSerializeLabelStyle

		#region ShouldSerializeStaticLeafPE
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the StaticLeafPE property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the StaticLeafPE property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeStaticLeafPE()
		{
			// A null StaticLeafPE counts as unchanged. Otherwise Match against the shared default
			// decides.
			return this.StaticLeafPE != null && !this.StaticLeafPE.Match( DEFAULT_LEAFPE );
		}
		#endregion //ShouldSerializeStaticLeafPE

		#region ShouldSerializeMargin
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the Margin property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the Margin property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeMargin()
		{
			return this.Margin != DEFAULT_MARGIN;
		}
		#endregion //ShouldSerializeMargin

		#region ShouldSerializePEs
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the PEs property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the PEs property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializePEs()
		{
			// Any entry in the collection counts as a change, since the default collection is
			// empty.
			return this.PEs.Count > 0;
		}
		#endregion //ShouldSerializePEs

		#region ShouldSerializeRotation
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the Rotation property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the Rotation property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeRotation()
		{
			// This is an exact floating-point comparison, so only exactly 45 counts as the
			// default.
			return this.Rotation != DEFAULT_ROTATION;
		}
		#endregion //ShouldSerializeRotation

		#region ShouldSerializeShowColorIntervalAxis
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the ShowColorIntervalAxis property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the ShowColorIntervalAxis property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeShowColorIntervalAxis()
		{
			return this.ShowColorIntervalAxis != DEFAULT_SHOWCOLORINTERVALAXIS;
		}
		#endregion //ShouldSerializeShowColorIntervalAxis

		#region ShouldSerializeShowLabels
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the ShowLabels property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the ShowLabels property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeShowLabels()
		{
			return this.ShowLabels != DEFAULT_SHOWLABELS;
		}
		#endregion //ShouldSerializeShowLabels

		#region ShouldSerializeSizeValueLabel
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the SizeValueLabel property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the SizeValueLabel property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeSizeValueLabel()
		{
			return this.SizeValueLabel != DEFAULT_SIZEVALUELABEL;
		}
		#endregion //ShouldSerializeSizeValueLabel

		#region ShouldSerializeTreeMapType
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the TreeMapType property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the TreeMapType property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeTreeMapType()
		{
			return this.TreeMapType != DEFAULT_TREEMAPTYPE;
		}
		#endregion //ShouldSerializeTreeMapType

		#region ShouldSerializeUseLeafPE
		[EditorBrowsable(EditorBrowsableState.Never)]
		///<summary>Returns true if the UseLeafPE property has been set. Used by the design-time serialization engine. Not used for general programming.</summary>
		///<returns>Returns true if the UseLeafPE property needs design-to-methods generated for the property.</returns>
		protected virtual bool ShouldSerializeUseLeafPE()
		{
			return this.UseStaticLeafPE != DEFAULT_USELEAFPE;
		}
		#endregion //ShouldSerializeUseLeafPE

		#region ShouldSerialize
		[EditorBrowsable(EditorBrowsableState.Never)]
		/// <summary>
		/// Used by the designtime serialization engine.  This method returns true if any property of this class has changed from its defualt properties
		/// that could be persisted.
		/// </summary>
		public override bool ShouldSerialize( )
		{
			// The checks use short-circuit evaluation and stop at the first true. SizeValueIndex,
			// ColorValueIndex, ChartTitle, DisableColorValues and ShowHeadersForUnlabeledPoints
			// are not consulted, so changing only those leaves this false.
			return  this.ShouldSerializeBorderColor() ||
				this.ShouldSerializeBorderWidth() ||
				this.ShouldSerializeColorIntervals() ||
				this.ShouldSerializeColorValueLabel() ||
				this.ShouldSerializeLabelStyle() ||
				this.ShouldSerializeLabelIndex() ||
				this.ShouldSerializeStaticLeafPE() ||
				this.ShouldSerializeMargin() ||
				this.ShouldSerializePEs() ||
				this.ShouldSerializeRotation() ||
				this.ShouldSerializeShowColorIntervalAxis() ||
				this.ShouldSerializeShowLabels() ||
				this.ShouldSerializeSizeValueLabel() ||
				this.ShouldSerializeTreeMapType() ||
				this.ShouldSerializeUseLeafPE();
		}
		#endregion //ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets all the properties of this object back to their default if the property is not a complex object, otherwise it calls the clear mehtod on the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
            // Each assignment goes through its setter, so UpdateAll runs once per property.
            // SizeValueLabel, ColorValueLabel, ChartTitle, DisableColorValues and
            // ShowHeadersForUnlabeledPoints keep their current values.
            this.BorderColor = DEFAULT_BORDERCOLOR;
            this.BorderWidth = DEFAULT_BORDERWIDTH;
            // The list is replaced rather than cleared, so any code still holding the old list
            // keeps its entries. This happens before the setters below call UpdateAll, so those
            // updates see no intervals.
            this._colorIntervals = new ArrayList();
            this.ColorValueIndex = DEFAULT_COLORVALUEINDEX;
            // A fresh clone is assigned for the same reason as in the constructor: the shared
            // default must never become the live, editable instance.
            this.LabelStyle = DEFAULT_LABELSTYLE.Clone();
            this.IndexOrder = DEFAULT_INDEXORDER;
            this.StaticLeafPE = DEFAULT_LEAFPE.Clone();
            this.Margin = DEFAULT_MARGIN;
            this.PEs.Clear();
            this.Rotation = DEFAULT_ROTATION;
            this.ShowColorIntervalAxis = DEFAULT_SHOWCOLORINTERVALAXIS;
            this.ShowLabels = DEFAULT_SHOWLABELS;
            this.SizeValueIndex = DEFAULT_SIZEVALUEINDEX;
            this.TreeMapType = DEFAULT_TREEMAPTYPE;
            this.UseStaticLeafPE = DEFAULT_USELEAFPE;
		}
		#endregion //Reset

		#endregion Design-Time Serialization

		#region SetComponent
		/// <summary>
		/// Called internally from the constructor to set the component after it has been instantiated.
		/// </summary>
		/// <param name="component">The IChartComponet for which this appearance object was created.</param>
		public override void SetComponent(IChartComponent component)
		{
			// The base component is set first. PEs, LabelStyle and StaticLeafPE are then pointed
			// at the same component.
			base.SetComponent( component );
			this.PEs.ChartComponent = component;

			// The LabelStyle and StaticLeafPE setters accept null, so both are checked before use.
			if( this.LabelStyle != null )
				this.LabelStyle.SetComponent( component );

			if( this.StaticLeafPE != null )
				this.StaticLeafPE.SetComponent( component );
		}
		#endregion //SetComponent

		#endregion //Methods

	}
}
