namespace Infragistics.UltraChart.Core.Primitives
{
	using System;

	#region PCaps
	/// <summary>
	/// Individual flags specifying what capabilities a <see cref="Primitive"/> should have
	/// when drawn to a <see cref="SceneGraph"/>
	/// </summary>
	[Flags]
	public enum PCaps
	{
		/// <summary>
		/// Default value.  No specific capabilities are requested of the 
		/// <see cref="Primitive"/>.
		/// </summary>
		None = 0x0000,

		/// <summary>
		/// <p>The <see cref="Primitive"/> should have built-in hit-testing
		/// and call back to the containing <see cref="Primitive"/>'s
		/// <see cref="SceneGraph.EventRouter"/>.
		/// </p>
		/// <p>Without this capability, the <see cref="Primitive"/> cannot report
		/// back meaningful information during hit testing as to what row and column
		/// it corresponds to (it relies entirely upon the containing <see cref="PrimitiveGroup"/>
		/// to provide row and column information to an incoming 
		/// <see cref="EventRouter"/>.
		/// </p>
		/// </summary>
		HitTest = 0x0001,

		/// <summary>
		/// <p>The <see cref="Primitive"/> should have the capabilities of skinning
		/// itself.  That is provide a separate 'mask of itself' that can be used to 
		/// provide feedback in response to an IUserInterfaceCommunication.
		/// </p>
		/// <p>See the stemwinder documentation for more information about skinning.</p>
		/// </summary>
		Skin = 0x0002,

		/// <summary>
		/// <p>This flag specifies that the <see cref="Primitive"/> should be drawn
		/// to how a tooltip, annotation, or advanced indicator ( such as 'target indication' ).</p>
		/// </summary>
		Tooltip = 0x0004,

		/// <summary>
		/// <p>This flag specifies what the <see cref="Primitive"/> should be draw
		/// will all fill-type operations disabled. 
		/// </p>
		/// <p>See the stemwinder documentation for more information about skinning.</p>
		/// </summary>
		NoFill = 0x0008,

		/// <summary>
		/// A combined flag specifying that the <see cref="Primitive"/> should be
		/// drawn in a 'SkinMode' and that all fill operations should be disabled when drawn.
		/// This is a shortcut for bit-flagging Skin with NoFill.
		/// </summary>
		SkinStrokeOnly = Skin | NoFill,

		/// <summary>
		/// Internal use only. Primitives created for the InteractionHandler will have this flag set.
		/// </summary>
		InteractionPrimitive = 0x0400

	}
	#endregion PCaps
}
