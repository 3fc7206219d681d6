/*
 * Runs the site for a test class by starting run.sh from the nearest folder above the test
 * binaries that holds it, polling the test page once a second until it answers with success, and
 * killing the whole process tree on dispose.
 */
using System.Diagnostics;

namespace PaymentGateway.Tests;

// Starts the site with run.sh, as a user would, and ends it with its children afterwards.
public sealed class SiteFixture : IDisposable
{
    public const string PageUrl = "http://127.0.0.1:8080/PaymentGateway/TestTechView1.aspx";
    public readonly string Root;
    /// <summary>
    /// Redirects are not followed, so tests can see a 302 and its Location header.
    /// </summary>
    public readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false });
    private readonly Process site;

    public SiteFixture()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "run.sh"))) dir = dir.Parent!;
        Root = dir.FullName;
        site = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "run.sh")) { WorkingDirectory = Root })!;
        for (var deadline = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
        {
            try
            {
                // Refused connections surface through Result as AggregateException and just mean
                // another try.
                if (Client.GetAsync(PageUrl).Result.IsSuccessStatusCode) return;
            }
            catch (AggregateException)
            {
            }
            if (DateTime.Now > deadline || site.HasExited)
            {
                Dispose();
                throw new TimeoutException("The site did not start at " + PageUrl);
            }
        }
    }

    public void Dispose()
    {
        site.Kill(true);
        site.WaitForExit();
    }
}
