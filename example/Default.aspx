<%@ Page Language="C#" %>
<%@ Register Assembly="Pelvalio.WebUI.UltraWebChart.v8.3" Namespace="Infragistics.WebUI.UltraWebChart" TagPrefix="ig" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="Infragistics.UltraChart.Shared.Events" %>
<%@ Import Namespace="Infragistics.UltraChart.Shared.Styles" %>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		DataTable table = new DataTable();
		table.Columns.Add("Region", typeof(string));
		table.Columns.Add("Sales", typeof(double));
		table.Columns.Add("Cost", typeof(double));
		table.Rows.Add("North", 50, 20);
		table.Rows.Add("South", 30, 35);
		table.Rows.Add("East", 10, 5);
		table.Rows.Add("West", 60, 40);
		table.Rows.Add("Centre", 20, 15);
		Chart1.ChartType = (ChartType)Enum.Parse(typeof(ChartType), Request.QueryString["type"] ?? "FunnelChart");
		Chart1.DeploymentScenario.RenderingType = (RenderingType)Enum.Parse(typeof(RenderingType), Request.QueryString["render"] ?? "Image");
		Chart1.DataSource = table;
		Chart1.DataBind();
	}

	void Chart1_ChartDataClicked(object sender, ChartDataEventArgs e)
	{
		Clicked.Text = string.Format("Clicked row {0}, column {1}, value {2}", e.Row, e.Column, e.Value);
	}
</script>
<!DOCTYPE html>
<html>
<head>
	<title>UltraChart</title>
	<script type="text/javascript">
		function onPick(area, row, column, value, rowLabel, columnLabel) {
			document.getElementById("picked").textContent = rowLabel + ", " + columnLabel + ": " + value;
		}
	</script>
</head>
<body>
	<form id="form1" runat="server">
		<ig:UltraChart ID="Chart1" runat="server" Width="500" Height="350" OnChartDataClicked="Chart1_ChartDataClicked">
			<ClientSideEvents ClientOnMouseClick="onPick" />
			<TreeMapChart ShowLabels="true" />
		</ig:UltraChart>
		<p id="picked"></p>
		<p><asp:Label ID="Clicked" runat="server" /></p>
	</form>
</body>
</html>
