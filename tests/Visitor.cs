using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

// A browser's visit to the site that ./start serves: one session, no redirects followed.
class Visitor
{
    /// <summary>
    /// Redirects are not followed so tests can read the Location header; the cookie container
    /// carries the session from SignIn to later requests.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
    { BaseAddress = new System.Uri("http://127.0.0.1:8080/") };

    public string Html { get; private set; }
    public HttpResponseMessage Response { get; private set; }

    public async Task<string> Open(string path)
    {
        Response = await http.GetAsync(path);
        return Html = await Response.Content.ReadAsStringAsync();
    }

    public Task SignIn(string uid) => Open("SignIn.aspx?uid=" + uid);

    // Posts the form of the page last opened, as a click on an image button or on a link.
    public async Task<string> Click(string path, string control, bool link = false)
    {
        var fields = new Dictionary<string, string>();
        // Needs a prior Open: postback fields are scraped from the last page's hidden inputs and
        // decoded, since form encoding escapes them again.
        foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\""))
            fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        // An image button posts its name with .x/.y coordinates; a link posts back through
        // __EVENTTARGET instead.
        if (link) fields["__EVENTTARGET"] = control;
        else { fields[control + ".x"] = "5"; fields[control + ".y"] = "5"; }
        Response = await http.PostAsync(path, new FormUrlEncodedContent(fields));
        return Html = await Response.Content.ReadAsStringAsync();
    }

    // Opens the page anew and clicks one of its controls.
    public async Task<string> Press(string path, string control)
    {
        await Open(path);
        return await Click(path, control);
    }

    public string Location => Response.Headers.Location?.ToString();
}
