namespace Infragistics.UltraChart.Data
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// The rows bound to a chart: row labels from the first text column, values from the numeric columns.
	/// </summary>
	public class BoundChartData : IChartData
	{
		#region Fields

		private List<object[]> rows = new List<object[]>();
		private string[] names = new string[0];
		private Type[] types = new Type[0];
		private int rowLabelsColumn = -1;
		private bool useRowLabels = true;

		#endregion //Fields

		/// <summary>
		/// Reads the rows of a bound data source, each item's properties as its columns.
		/// </summary>
		public BoundChartData(IEnumerable items)
		{
			PropertyDescriptorCollection properties = null;
			foreach (object item in items)
			{
				if (properties == null)
				{
					properties = TypeDescriptor.GetProperties(item);
					this.names = new string[properties.Count];
					this.types = new Type[properties.Count];
					for (int i = 0; i < properties.Count; i++)
					{
						this.names[i] = properties[i].Name;
						this.types[i] = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
						if (this.rowLabelsColumn < 0 && this.types[i] == typeof(string))
						{
							this.rowLabelsColumn = i;
						}
					}
				}
				object[] row = new object[properties.Count];
				for (int i = 0; i < row.Length; i++)
				{
					row[i] = properties[i].GetValue(item);
				}
				this.rows.Add(row);
			}
		}

		#region IChartData

		/// <summary>Returns the number of rows.</summary>
		public int GetRowCount()
		{
			return this.rows.Count;
		}

		/// <summary>Returns the number of columns, numeric or not.</summary>
		public int GetColumnCount()
		{
			return this.names.Length;
		}

		/// <summary>Returns the largest numeric value.</summary>
		public double GetDataMax()
		{
			return this.Extreme(0, this.rows.Count, 0, this.names.Length, true);
		}

		/// <summary>Returns the smallest numeric value.</summary>
		public double GetDataMin()
		{
			return this.Extreme(0, this.rows.Count, 0, this.names.Length, false);
		}

		/// <summary>Returns a cell as a number, 0 where it is null.</summary>
		public double GetValue(int row, int column)
		{
			return this.IsColumnNumeric(row, column) ? Convert.ToDouble(this.rows[row][column]) : 0;
		}

		/// <summary>Returns a cell as text.</summary>
		public string GetStringValue(int row, int column)
		{
			return Convert.ToString(this.GetObjectValue(row, column));
		}

		/// <summary>Returns a cell as it was bound, null for a database null.</summary>
		public object GetObjectValue(int row, int column)
		{
			object value = this.rows[row][column];
			return value is DBNull ? null : value;
		}

		/// <summary>Returns the label of a row, or null.</summary>
		public object GetRowLabel(int row)
		{
			return this.useRowLabels && this.rowLabelsColumn >= 0 ? this.GetObjectValue(row, this.rowLabelsColumn) : null;
		}

		/// <summary>Returns the name of a column.</summary>
		public object GetColumnLabel(int column)
		{
			return this.names[column];
		}

		/// <summary>Sets the column the row labels are read from.</summary>
		public void SetRowLabelsColumn(int column)
		{
			this.rowLabelsColumn = column;
		}

		/// <summary>Returns the column the row labels are read from, or -1.</summary>
		public int GetRowLabelsColumn()
		{
			return this.rowLabelsColumn;
		}

		/// <summary>Sets whether rows have labels.</summary>
		public void SetUseRowLabels(bool use)
		{
			this.useRowLabels = use;
		}

		/// <summary>Returns whether rows have labels.</summary>
		public bool GetUseRowLabels()
		{
			return this.useRowLabels;
		}

		/// <summary>Returns the largest value of a column.</summary>
		public double GetDataMaxColumn(int column)
		{
			return this.Extreme(0, this.rows.Count, column, column + 1, true);
		}

		/// <summary>Returns the smallest value of a column.</summary>
		public double GetDataMinColumn(int column)
		{
			return this.Extreme(0, this.rows.Count, column, column + 1, false);
		}

		/// <summary>Returns the largest value of a row.</summary>
		public double GetDataMaxRow(int row)
		{
			return this.Extreme(row, row + 1, 0, this.names.Length, true);
		}

		/// <summary>Returns the smallest value of a row.</summary>
		public double GetDataMinRow(int row)
		{
			return this.Extreme(row, row + 1, 0, this.names.Length, false);
		}

		/// <summary>Returns true for a column of numbers.</summary>
		public bool IsColumnNumeric(int column)
		{
			switch (Type.GetTypeCode(this.types[column]))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
				case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		/// <summary>Returns true for a column of dates.</summary>
		public bool IsColumnDateTime(int column)
		{
			return this.types[column] == typeof(DateTime);
		}

		/// <summary>Returns true for a column of text.</summary>
		public bool IsColumnString(int column)
		{
			return this.types[column] == typeof(string);
		}

		/// <summary>Returns true where a cell of a numeric column holds a number.</summary>
		public bool IsColumnNumeric(int row, int column)
		{
			return this.IsColumnNumeric(column) && this.GetObjectValue(row, column) != null;
		}

		#endregion //IChartData

		private double Extreme(int firstRow, int endRow, int firstColumn, int endColumn, bool max)
		{
			double result = max ? double.MinValue : double.MaxValue;
			for (int r = firstRow; r < endRow; r++)
			{
				for (int c = firstColumn; c < endColumn; c++)
				{
					if (this.IsColumnNumeric(r, c))
					{
						result = max ? Math.Max(result, this.GetValue(r, c)) : Math.Min(result, this.GetValue(r, c));
					}
				}
			}
			return result;
		}
	}
}
