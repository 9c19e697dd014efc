/*
 * Starts the example site through its start script on a free loopback port, shared by every test
 * in PageTests, and drives Default.aspx over HTTP. The tests check image file numbering, the image
 * map's postback areas and click arguments, an SVG render, and that posting an area's argument
 * back with the page's view state reports the clicked item.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>
/// The example page as the README's start script serves it: fastcgi-mono-server4 behind nginx on a free port.
/// </summary>
public sealed class ExampleServer : IDisposable
{
	/// <summary>
	/// Resolves four directories up from the test output folder.
	/// </summary>
	public static readonly string Example = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example"));
	public readonly string Url;
	private readonly Process script;

	public ExampleServer()
	{
		// Binding to port 0 lets the system pick a free port, which is released at once so the
		// script can bind it.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		this.Url = "http://127.0.0.1:" + port + "/";
		ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Example, "start.sh")) { UseShellExecute = false };
		start.EnvironmentVariables["PORT"] = port.ToString();
		this.script = Process.Start(start);
		// Polls once a second until the page answers; after 180 retries, or once the script has
		// exited, the filter stops catching and the WebException fails the constructor.
		for (int i = 0; ; i++)
		{
			try { this.Get("Default.aspx"); return; }
			catch (WebException) when (i < 180 && !this.script.HasExited) { Thread.Sleep(1000); }
		}
	}

	public string Get(string path)
	{
		using (WebClient client = new WebClient())
		{
			return client.DownloadString(this.Url + path);
		}
	}

	public void Dispose()
	{
		// Sends SIGTERM to the script's process id through sh, then waits for the script itself to
		// exit.
		Process.Start("sh", "-c \"kill -TERM " + this.script.Id + "\"").WaitForExit();
		this.script.WaitForExit();
	}
}

public class PageTests : IClassFixture<ExampleServer>
{
	private readonly ExampleServer server;

	public PageTests(ExampleServer server)
	{
		this.server = server;
	}

	[Fact]
	public void PageShowsTheChartFileNumberedOnWithOneAreaPerItem()
	{
		// An empty Chart_99.png is placed first; the asserts below still expect Chart_0 and then
		// Chart_1 for the next two renders.
		File.WriteAllBytes(Path.Combine(ExampleServer.Example, "ChartImages", "Chart_99.png"), new byte[0]);
		string first = this.server.Get("Default.aspx?type=FunnelChart");
		string second = this.server.Get("Default.aspx?type=FunnelChart");
		Assert.Contains("<img id=\"Chart1\" width=\"500\" height=\"350\" src=\"ChartImages/Chart_0.png\" usemap=\"#Chart1_map\"", first);
		Assert.Contains("src=\"ChartImages/Chart_1.png\"", second);
		using (WebClient client = new WebClient())
		{
			// 0x89 is the first byte of the PNG signature, so a real image was written.
			Assert.Equal(0x89, client.DownloadData(this.server.Url + "ChartImages/Chart_1.png")[0]);
			// The SVG render embeds an object element; its data path is fetched to confirm it
			// serves an svg document.
			string svg = Regex.Match(this.server.Get("Default.aspx?type=TreeMapChart&render=Svg"), "<object [^>]*data=\"([^\"]+\\.svg)\" type=\"image/svg\\+xml\"").Groups[1].Value;
			Assert.Contains("<svg", client.DownloadString(this.server.Url + svg));
		}
		// One polygon area per data row, each posting back.
		Assert.Equal(5, Regex.Matches(second, "<area shape=\"poly\" coords=\"[\\d,]+\" href=\"javascript:__doPostBack").Count);
		Assert.Contains("onclick=\"onPick(this, 3, 1, 60, &#39;West&#39;, &#39;Sales&#39;, 2, &#39;FunnelChart&#39;)\"", second);
	}

	[Fact]
	public void ClickOnAnAreaPostsBackItsRowAndColumn()
	{
		string html = this.server.Get("Default.aspx");
		// Takes the first area whose argument is row 3; the quotes appear HTML-encoded as &#39; in
		// the page.
		Match area = Regex.Match(html, "__doPostBack\\(&#39;(\\w+)&#39;,&#39;(3,\\d+)&#39;\\)");
		NameValueCollection form = new NameValueCollection();
		form["__VIEWSTATE"] = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
		form["__EVENTTARGET"] = area.Groups[1].Value;
		form["__EVENTARGUMENT"] = area.Groups[2].Value;
		using (WebClient client = new WebClient())
		{
			string page = Encoding.UTF8.GetString(client.UploadValues(this.server.Url + "Default.aspx", form));
			Assert.Contains("Clicked row 3, column 1, value 60", page);
		}
	}
}
