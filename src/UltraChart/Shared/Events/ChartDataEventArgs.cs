namespace Infragistics.UltraChart.Shared.Events
{
	using System;

	/// <summary>
	/// The data item a chart event is about.
	/// </summary>
	public class ChartDataEventArgs : EventArgs
	{
		private int row;
		private int column;
		private double value;

		/// <summary>
		/// Creates the arguments for a data item.
		/// </summary>
		public ChartDataEventArgs(int row, int column, double value)
		{
			this.row = row;
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// The row of the item.
		/// </summary>
		public int Row
		{
			get { return this.row; }
		}

		/// <summary>
		/// The column of the item.
		/// </summary>
		public int Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// The value of the item.
		/// </summary>
		public double Value
		{
			get { return this.value; }
		}
	}
}
