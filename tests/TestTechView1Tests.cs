/*
 * Drives the running page over HTTP and reads back its rendered text boxes to check which request
 * source fills them. Send wraps Request, requires status 200 and exactly 32 boxes (the 31 FormKeys
 * plus BID), and returns a map from label to value. The last test calls Request directly because
 * it expects a redirect.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace PaymentGateway.Tests;

public class TestTechView1Tests(SiteFixture site) : IClassFixture<SiteFixture>
{
    private static readonly string[] FormKeys =
    [
        "SRCSITEID", "CRN", "AMT", "ITC", "PRN", "CSTBANKID", "ACCN",
        "productcode1", "productcode2", "productcode3", "productcode4", "productcode5",
        "productcode6", "productcode7", "productcode8", "productcode9", "productcode10",
        "cname", "address", "address2", "city", "pin", "state", "country", "email", "phone", "mobile",
        "txtudf1", "txtudf2", "txtudf3", "checksum",
    ];

    // The text boxes of the rendered page, keyed by the request key in their label.
    private static Dictionary<string, string> Boxes(string html) =>
        Regex.Matches(html, @"<label>(\w+) <input name=""\w+"" id=""\w+"" type=""text""(?: value=""([^""]*)"")? />")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));

    private Task<HttpResponseMessage> Request(HttpMethod method, string query, string? form)
    {
        var request = new HttpRequestMessage(method, SiteFixture.PageUrl + query);
        if (form != null) request.Content = new StringContent(form, null, "application/x-www-form-urlencoded");
        return site.Client.SendAsync(request);
    }

    private async Task<Dictionary<string, string>> Send(HttpMethod method, string query, string? form)
    {
        var response = await Request(method, query, form);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var boxes = Boxes(await response.Content.ReadAsStringAsync());
        // A renamed or missing box changes this count before any value is looked up.
        Assert.Equal(32, boxes.Count);
        return boxes;
    }

    [Fact]
    public async Task QueryStringFillsItsEightBoxesAndStampsBid()
    {
        // Only eight keys are read from the query: SRCSITEID through productcode1 come back as
        // sent, and CRN stays blank because it was sent blank. productcode2 and cname are ignored.
        var boxes = await Send(HttpMethod.Get,
            "?SRCSITEID=S1&CRN=&AMT=10.50&ITC=I1&PRN=P1&CSTBANKID=B1&ACCN=AC1&productcode1=PC1&productcode2=PC2&cname=Ann", null);
        Assert.Matches(@"^TPM#\d{14}$", boxes["BID"]);
        Assert.Equal(["S1", "", "10.50", "I1", "P1", "B1", "AC1", "PC1", "", ""],
            new[] { "SRCSITEID", "CRN", "AMT", "ITC", "PRN", "CSTBANKID", "ACCN", "productcode1", "productcode2", "cname" }.Select(k => boxes[k]));
    }

    [Fact]
    public async Task PostedFormFillsAllBoxesAndStampsBid()
    {
        // Each value is "v%20" plus its key, which decodes to "v SRCSITEID" and so on, so every
        // box shows it got its own key.
        var boxes = await Send(HttpMethod.Post, "", string.Join("&", FormKeys.Select(k => k + "=v%20" + k)));
        Assert.Matches(@"^TPM#\d{14}$", boxes["BID"]);
        Assert.All(FormKeys, k => Assert.Equal("v " + k, boxes[k]));
    }

    [Fact]
    public async Task QueryStringWinsOverPostedForm()
    {
        // When a query string is present, the posted form is ignored as a whole, so cname and
        // checksum stay blank even though they were posted.
        var boxes = await Send(HttpMethod.Post, "?CRN=Q", "CRN=F&cname=Ann&checksum=C");
        Assert.Equal(["Q", "", ""], new[] { boxes["CRN"], boxes["cname"], boxes["checksum"] });
    }

    [Fact]
    public async Task PlainLoadShowsBlankForm()
    {
        var boxes = await Send(HttpMethod.Get, "", null);
        Assert.All(boxes.Values, Assert.Empty);
    }

    [Fact]
    public async Task ErrorInPageLoadIsLoggedAndRedirectsToErrorPage()
    {
        // The random eight-character marker picks this run's line out of a log file that keeps
        // growing across runs.
        var marker = Guid.NewGuid().ToString("N")[..8];
        var response = await Request(HttpMethod.Get, "", "cname=%3Cb%3E" + marker);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/PaymentGateway/Error.aspx", response.Headers.Location?.OriginalString);
        var error = await site.Client.GetAsync(new Uri(new Uri(SiteFixture.PageUrl), "Error.aspx"));
        Assert.Equal(HttpStatusCode.OK, error.StatusCode);
        Assert.Contains("could not be processed", await error.Content.ReadAsStringAsync());
        var log = File.ReadAllLines(Path.Combine(site.Root, "src", "Logs", "PG.log"));
        // The expected line follows LogWriter's layout of timestamp, page, method and message
        // separated by tabs, in the PG module's file.
        Assert.Contains(log, line => Regex.IsMatch(line, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\tTestTechView1\.aspx\tPage_Load\t.*<b>" + marker));
    }
}
