using System.Data;
using System.IO;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

public class Smoke
{
	[Fact]
	public void Saves()
	{
		DataTable t = new DataTable();
		t.Columns.Add("Name", typeof(string));
		t.Columns.Add("A", typeof(double));
		t.Rows.Add("x", 1.0);
		UltraChart c = new UltraChart();
		c.DataSource = t;
		c.DataBind();
		Assert.Equal(1, c.ChartCore.Data.GetRowCount());
		MemoryStream m = new MemoryStream();
		c.SaveTo(m, System.Drawing.Imaging.ImageFormat.Png);
		File.WriteAllBytes("/tmp/smoke.png", m.ToArray());
		Assert.True(m.Length > 100);
	}
}
