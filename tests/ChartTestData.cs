using System.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;

/// <summary>
/// The small table the tests bind: a text column and two numeric columns, five rows.
/// </summary>
public static class ChartTestData
{
	public static DataTable Table()
	{
		DataTable table = new DataTable();
		table.Columns.Add("Name", typeof(string));
		// Sales and Cost are double and int, so both numeric types are bound.
		table.Columns.Add("Sales", typeof(double));
		table.Columns.Add("Cost", typeof(int));
		// Row order sets Row 0..4. DrawingTests relies on the Sales values 50, 30, 10, 60, 20.
		table.Rows.Add("North", 50.0, 20);
		table.Rows.Add("South", 30.0, 35);
		table.Rows.Add("East", 10.0, 5);
		table.Rows.Add("West", 60.0, 40);
		table.Rows.Add("Centre", 20.0, 15);
		return table;
	}

	public static UltraChart Chart(ChartType type)
	{
		UltraChart chart = new UltraChart();
		chart.ChartType = type;
		chart.DataSource = Table();
		chart.DataBind();
		return chart;
	}
}
