namespace Infragistics.WebUI.UltraWebChart
{
	using System;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.WebUI.Design;
	using Infragistics.UltraChart.Resources;
	using System.ComponentModel;
	using System.Drawing.Design;
	/// <summary>
	/// Allows client side event scripts to be attached to chart events.  When attached the generated page will contain client side script to render UI feedback based on the criteria of the event attached.
	/// </summary>
	/// <remarks>
	/// Script code here can utilize a number of 'intrinsic' objects comming from the chart.  Chart will fire iff a source tag is specified, onMouseOver, or onMouseOut.  The situation must exist where a tag exists to be highlighted, and where a tag exists to accept a 'hotspot'.
	/// </remarks>
	public class WebEventAppearance : ChartAppearance
	{
		#region Listeners
        /// <summary>
        /// Every listener starts empty, and the setters turn null into empty, so the Length checks
        /// below never see null; empty means no script.
        /// </summary>
        private string OverListener = "";
        private string OutListener = "";
        private string ClickListener = "";
        private string DrilledDownListener = "";
        private string CrosshairMoveListener = "";
        private string HideCrosshairListener = "";
        private string ShowCrosshairListener = "";
        private string HideTooltipListener = "";
        private string ShowTooltipListener = "";
		#endregion Listeners
		/// <summary>
		/// The editor is named by an assembly-qualified string, so its design-time assembly is
		/// loaded by name only when the editor is used, not referenced at compile time.
		/// </summary>
		const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#region Public Interface

		/// <summary>
		/// Constructs an instance of the WebEventAppearance.
		/// </summary>
		public WebEventAppearance()
		{
		}
		
		/// <summary>
		/// A Client side script attached to this event. null means no event. Default : empty string
		/// </summary>		
		[
		LocalizedDescription ("SR_147") 
		]
		[
		 ClientSideEventArguments("this_ref, row, column, value, row_label, column_label, evt_type, layer_id")
		]
		[
		DefaultValue("") 
		]
		[
		NotifyParentProperty(true) 
		]
		[
		Editor(ClientSideEventEditor, typeof(UITypeEditor))
		]
		public string ClientOnMouseOver 
		{
			get
			{
				return OverListener;
			}
			set 
			{
				// Null is stored as an empty string, so null and "" behave the same: no script is
				// emitted.
				if (value == null)
				{
					value = "";
				}
				OverListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnMouseOver should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnMouseOver()
		{
			// Only non-empty scripts are serialized, matching DefaultValue("").
			return OverListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnMouseOver
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnMouseOver( )
		{
			// Writes the field directly; the result is the same as setting the property to empty.
			OverListener = "";
		}
		/// <summary>
		/// A Client side script attached to this event. null means no event. Default : empty string
		/// </summary>		
		[
		NotifyParentProperty(true) 
		]
		[
		DefaultValue("") 
		]
		[
		ClientSideEventArguments("this_ref, row, column, value, row_label, column_label, evt_type, layer_id")
		]
		[
		LocalizedDescription ("SR_147") 
		]
		[
		Editor(ClientSideEventEditor, typeof(UITypeEditor)) 
		]
		public string ClientOnMouseOut 
		{
			get
			{
				return OutListener;
			}
			set 
			{
				if (value == null)
				{
					value = "";
				}
				OutListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnMouseOut should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnMouseOut()
		{
			return OutListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnMouseOut
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnMouseOut( )
		{
			OutListener = "";
		}
		/// <summary>
		/// A Client side script attached to this event. null means no event. Default : empty string
		/// </summary>		
		[
		NotifyParentProperty(true) 
		]
		[
		DefaultValue("") 
		]
		[
		ClientSideEventArguments("this_ref, row, column, value, row_label, column_label, evt_type, layer_id")
		]
		[
		LocalizedDescription ("SR_147") 
		]
		[
		Editor(ClientSideEventEditor, typeof(UITypeEditor)) 
		]
		public string ClientOnMouseClick 
		{
			get
			{
				return ClickListener;
			}
			set 
			{
				if (value == null)
				{
					value = "";
				}
				ClickListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnMouseClick should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnMouseClick()
		{
			return ClickListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnMouseClick
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnMouseClick( )
		{
			ClickListener = "";
		}
		/// <summary>
		/// A Client side script attached to this event. NOTE: To utilize ClientOnDrilledDown, you must also use Data Binding.
		/// </summary>		
		[
		EditorBrowsable(EditorBrowsableState.Never), 
		Browsable(false), 
		DefaultValue("") 
		,		ClientSideEventArguments("this_ref, row, column, value, row_label, column_label, evt_type, layer_id")
		,
		LocalizedDescription ("SR_147") 
		,
		Editor(ClientSideEventEditor, typeof(UITypeEditor))
		,
		NotifyParentProperty(true)
		]
		public string ClientOnDrilledDown 
		{
			// Hidden from the designer and from IntelliSense, yet still serialized and reset like
			// the others when non-empty.
			get
			{
				return DrilledDownListener;
			}
			set 
			{
				if (value == null)
				{
					value = "";
				}
				DrilledDownListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnDrilledDown should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnDrilledDown()
		{
			return DrilledDownListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnDrilledDown
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnDrilledDown( )
		{
			DrilledDownListener = "";
		}
		
		/// <summary>
		/// Converts this WebEventAppearance to a short string.
		/// </summary>
		/// <returns>A short string representing this ClientEvents.</returns>
		public override string ToString() 
		{
			// Lists only the over, out and click scripts, each as NAME(script) plus a space; e.g.
			// over "f()" and click "g()" give "OVER(f()) CLICK(g()) ".
			string str = "";
			str += OverListener.Length > 0
				? "OVER("+OverListener+") "
				: "";

			str += OutListener.Length > 0
				? "OUT("+OutListener+") "
				: "";

			str += ClickListener.Length > 0
				? "CLICK("+ClickListener+") "
				: "";

			// When none of those three is set, a localized string is used instead, even if other
			// event scripts are present.
			if (str.Length < 1) 
			{
				str += SR.GetString("Web_SR_3");
			}
			return str;
		}
		/// <summary>
		/// Determines if WebEventAppearance should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		public bool ShouldSerialize()
		{
			// Covers all ten listeners, so any one non-empty script keeps the appearance
			// serialized.
			return  ( 
				ShouldSerializeClientOnMouseClick() ||
				ShouldSerializeClientOnMouseOut() ||
				ShouldSerializeClientOnMouseOver() ||
				ShouldSerializeClientOnChartScroll() ||
				ShouldSerializeClientOnCrosshairMove() ||
				ShouldSerializeClientOnDrilledDown() || 
				ShouldSerializeClientOnHideCrosshair() || 
				ShouldSerializeClientOnHideTooltip() || 
				ShouldSerializeClientOnShowCrosshair() || 
				ShouldSerializeClientOnShowTooltip()
				);
		}

		/// <summary>
		/// A client side script that will be attached to the ShowTooltip event.
		/// </summary>
        [ClientSideEventArguments("text, tooltip_ref")]
		[
		 Editor(ClientSideEventEditor, typeof(UITypeEditor))
		 ]
		[
		 DefaultValue("")
		]
		[
		 NotifyParentProperty(true)
		]
		[
		 LocalizedDescription("SR_147")
		 ]
		public string ClientOnShowTooltip
		{
			// Tooltip scripts receive text and tooltip_ref rather than the row, column and value
			// arguments of the mouse events.
			get
			{
				return ShowTooltipListener;
			}
			set
			{
				if(value == null)
				{
					value = "";
				}
				
				this.ShowTooltipListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnShowTooltip should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnShowTooltip()
		{
			return ShowTooltipListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnShowTooltip
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnShowTooltip( )
		{
			ShowTooltipListener = "";
		}

		/// <summary>
		/// A client slde script that will be attached to the HideTooltip event
		/// </summary>
        [ClientSideEventArguments("text, tooltip_ref")]
		[
		 Editor(ClientSideEventEditor, typeof(UITypeEditor))
		 ]
		[
		 DefaultValue("")
		]
		[
		 NotifyParentProperty(true)
		]
		[
		 LocalizedDescription("SR_147")
		 ]
		public string ClientOnHideTooltip
		{
			get
			{
				return HideTooltipListener;
			}
			set
			{
				if(value == null)
				{
					value = "";
				}
				
				HideTooltipListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnHideTooltip should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnHideTooltip()
		{
			return HideTooltipListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnHideTooltip
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnHideTooltip( )
		{
			HideTooltipListener = "";
		}

		/// <summary>
		/// A client side script that will be attached to the ShowCrosshair event.
		/// </summary>
        [ClientSideEventArguments("x, y")]
		[
		 DefaultValue("")
		]
		[
		 Editor(ClientSideEventEditor, typeof(UITypeEditor))
		 ]
		[
		 NotifyParentProperty(true)
		]
		[
		 LocalizedDescription("SR_147")
		 ]
		public string ClientOnShowCrosshair
		{
			// Crosshair scripts receive only the x and y coordinates.
			get
			{
				return ShowCrosshairListener;
			}
			set
			{
				if(value == null)
				{
					value = "";
				}
				
				ShowCrosshairListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnShowCrosshair should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnShowCrosshair()
		{
			return ShowCrosshairListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnShowCrosshair
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnShowCrosshair( )
		{
			ShowCrosshairListener = "";
		}

		/// <summary>
		/// A client side script that will be attached to the HideCrosshair event.
		/// </summary>
        [ClientSideEventArguments("x, y")]
		[
		 DefaultValue("")
		]
		[
		 Editor(ClientSideEventEditor, typeof(UITypeEditor))
		 ]
		[
		 NotifyParentProperty(true)
		]
		[
		 LocalizedDescription("SR_147")
		 ]
		public string ClientOnHideCrosshair
		{
			get
			{
				return HideCrosshairListener;
			}
			set
			{
				if(value == null)
				{
					value = "";
				}
				
				HideCrosshairListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnHideCrosshair should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnHideCrosshair()
		{
			return HideCrosshairListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnHideCrosshair
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnHideCrosshair( )
		{
			HideCrosshairListener = "";
		}

		/// <summary>
		///	A client side script that will be attached to the CrosshairMove event.
		/// </summary>
		[ClientSideEventArguments("x, y")]
		[
		 Editor(ClientSideEventEditor, typeof(UITypeEditor))
		 ]
		[
		 DefaultValue("")
		]
		[
		 NotifyParentProperty(true)
		]
		[
		 LocalizedDescription("SR_147")
		 ]
		public string ClientOnCrosshairMove
		{
			get
			{
				return CrosshairMoveListener;
			}
			set
			{
				if(value == null)
				{
					value = "";
				}

				CrosshairMoveListener = value;
			}
		}

		/// <summary>
		/// Determines if ClientOnCrosshairMove should be serialized
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to decide if values should be serialized
		/// </remarks>
		protected bool ShouldSerializeClientOnCrosshairMove()
		{
			return CrosshairMoveListener.Length > 0;
		}
		/// <summary>
		/// Reset ClientOnCrosshairMove
		/// </summary>
		/// <remarks>
		/// Object model will use reflection to set the value back to the default value that it 
		/// was constructed with
		/// </remarks>
		public void ResetClientOnCrosshairMove( )
		{
			CrosshairMoveListener = "";
		}


        /// <summary>
        /// Declared outside the Listeners region but follows the same rule: empty by default, never
        /// null.
        /// </summary>
        private string ChartScrollListener = "";
       
        /// <summary>
        /// Ocurs when the user scrolls about the axis
        /// </summary>
        [ClientSideEventArguments("oIGScrollBar")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]		
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [LocalizedDescription("SR_147")]
        public string  ClientOnChartScroll
        {
            // Same null-to-empty rule as the other setters; the setter is simply declared before
            // the getter here.
            set
            {
                if(value == null)
                {
                    value = "";
                }

                this.ChartScrollListener = value;
            }
            get 
            {
                return this.ChartScrollListener;
            }
        }

        /// <summary>
        /// Determines if ClientOnChartScroll should be serialized
        /// </summary>
        /// <remarks>
        /// Object model will use reflection to decide if values should be serialized
        /// </remarks>
        protected bool ShouldSerializeClientOnChartScroll()
        {
            return ChartScrollListener.Length > 0;
        }
        /// <summary>
        /// Reset ClientOnChartScroll
        /// </summary>
        /// <remarks>
        /// Object model will use reflection to set the value back to the default value that it 
        /// was constructed with
        /// </remarks>
        public void ResetClientOnChartScroll( )
        {
            ChartScrollListener = "";
        }
		/// <summary>
		/// Resets the WebAppearance 
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void Reset( )
		{
			// Resets all ten listeners, the same set ShouldSerialize checks, so afterwards
			// ShouldSerialize returns false.
			ResetClientOnChartScroll();
			ResetClientOnCrosshairMove();
			ResetClientOnDrilledDown();
			ResetClientOnHideCrosshair();
			ResetClientOnHideTooltip();
			ResetClientOnMouseClick();
			ResetClientOnMouseOut();
			ResetClientOnMouseOver();
			ResetClientOnShowCrosshair();
			ResetClientOnShowTooltip();
		}
		#endregion Public Interface
	}
}
