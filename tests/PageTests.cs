/*
 * Checks the job details page end to end over HTTP against the running site, with each test using
 * a fresh Visitor and so its own cookie session. Tests either open the page for a job ID and
 * assert on the returned HTML, or press a button and assert on the reply. A press that redirects
 * is checked through the Location header, because Visitor does not follow redirects. Most actions
 * have two image buttons, and each test loops over both on the same visitor.
 */
using System.Threading.Tasks;
using Xunit;

// Drives the page as ./start serves it on tests/rows.sql (tests/run).
public class PageTests
{
    /// <summary>
    /// Path is relative to the Visitor's base address; tests append the job ID and add further
    /// query parameters with "&amp;".
    /// </summary>
    const string Page = "Job/SearchResultDetails.aspx?JobID=";

    [Fact]
    public async Task View_PaidJobShowsEveryField()
    {
        string html = await new Visitor().Open(Page + "J1001");
        foreach (string text in new[] {
            ">Acme Ltd</a>", "href=\"https://acme.example\"", ">J1001<", ">Mar 15 2027<", ">Senior Engineer<",
            "Domain:Engineering(Mechanical, Forging)", ">Makers of anvils &amp; hammers<", ">1 Anvil Road<", ">555-0100<",
            ">www.acme.example</a>", ">Lunch<", ">Builds anvils<", ">Welding<", ">2 Year(s) To 5 Year(s)<",
            ">Posting: Dhaka In Dhaka Division At Gulshan(City :Dhaka)<", ">From Tk30000(Monthly) To Tk50000(Monthly)<",
            ">Full Time<", ">BSc in Mechanical Engineering<" })
            Assert.Contains(text, html);
        // Without status in the query the profile link must not be rendered; the status test below
        // checks the opposite.
        Assert.DoesNotContain("Go to Profile", html);
        Assert.DoesNotContain("No Job Found", html);
    }

    [Fact]
    public async Task View_EmptyFieldsHideTheirCaptions()
    {
        string html = await new Visitor().Open(Page + "J1002");
        Assert.Contains(">Domain:Office<", html);
        Assert.Contains(">Salary Is Negotiable.<", html);
        Assert.Contains(">Posting: Khulna(City :Khulna)<", html);
        Assert.Contains(">Not Mentioned<", html);
        // Each listed caption must be absent from the page, not just shown with an empty value.
        foreach (string caption in new[] { "Last Date Of Apply:", "Company Description:", "Address:", "Phone no:",
            "Website:", "Benefits:", "Job Description:", "Skills Required:", "Experience Required:", "Education Details:" })
            Assert.DoesNotContain(caption, html);
    }

    [Theory]
    [InlineData("J9999")]
    [InlineData("J1003")]
    public async Task View_UnknownOrUnpaidJobIsNotFound(string jobId)
    {
        string html = await new Visitor().Open(Page + jobId);
        Assert.Contains("No Job Found", html);
        // The lblJobID control id must not appear at all, so the detail section is not rendered
        // even empty.
        Assert.DoesNotContain("lblJobID", html);
    }

    [Fact]
    public async Task View_StatusShowsGoToProfile()
    {
        string html = await new Visitor().Open(Page + "J1001&status=1");
        Assert.Contains("Go to Profile", html);
        // Assert.Contains compares case-sensitively, so both spellings must appear in the page.
        Assert.Contains("Go To Profile", html);
    }

    [Fact]
    public async Task Apply_NotSignedInGoesToApplyOnline()
    {
        var visitor = new Visitor();
        // Press reopens the page before every click, so the second button posts hidden fields from
        // a fresh page rather than from the first reply.
        foreach (string button in new[] { "ImageButton4", "ImageButton1" })
        {
            await visitor.Press(Page + "J1001", button);
            // EndsWith ignores whatever scheme and host precede the redirect path in the Location
            // header.
            Assert.EndsWith("/Job/ApplyOnline.aspx?JobID=J1001&JID=J1001", visitor.Location);
        }
    }

    [Fact]
    public async Task Apply_CompanyWithoutEmailOpensItsApplyPath()
    {
        var visitor = new Visitor();
        foreach (string button in new[] { "ImageButton4", "ImageButton1" })
        {
            Assert.Contains("window.open('https://apply.example/o\\u0027neil/clerk')", await visitor.Press(Page + "J1002", button));
        }
    }

    [Theory]
    [InlineData("CA01", "You Have Already Applied For The job")]
    [InlineData("CA02", "Please LogIn And Upload Your CV First To Apply Jobs")]
    [InlineData("CA03", "User Information Not Found")]
    [InlineData("CA04", "Your Account Is Inactive.Please Pay For Activation")]
    [InlineData("CA05", "Account Is Activated But Locked.Please Contact With Us")]
    [InlineData("CA06", "Only The Payable User Can Apply This Job.<a href=PaymentMode.aspx?a=CA06+&b=100>")]
    public async Task Apply_SignedInFailedCheckSaysWhy(string uid, string message)
    {
        var visitor = new Visitor();
        // SignIn uses the same HttpClient, so its session cookie is sent with every later request
        // of this visitor.
        await visitor.SignIn(uid);
        foreach (string button in new[] { "ImageButton4", "ImageButton1" })
        {
            Assert.Contains(message, await visitor.Press(Page + "J1001&status=1", button));
        }
    }

    [Fact]
    public async Task Apply_SignedInGoesToJobApplyConfirm()
    {
        var visitor = new Visitor();
        await visitor.SignIn("CA07");
        foreach (string button in new[] { "ImageButton4", "ImageButton1" })
        {
            await visitor.Press(Page + "J1001&status=1", button);
            // The space in "Senior Engineer" is expected unencoded, as the raw Location header
            // value.
            Assert.EndsWith("/Job/JobApplyConfirm.aspx?JobID=J1001&JID=J1001&post=Senior Engineer&status=1", visitor.Location);
        }
    }

    [Fact]
    public async Task Save_NotSignedInGoesToCandidateIDExists()
    {
        var visitor = new Visitor();
        foreach (string button in new[] { "ImageButton5", "ImageButton2" })
        {
            await visitor.Press(Page + "J1001", button);
            Assert.EndsWith("/Job/CandidateIDExists.aspx?JobID=J1001", visitor.Location);
        }
    }

    [Fact]
    public async Task Save_SignedInSavesOnce()
    {
        var visitor = new Visitor();
        await visitor.SignIn("CA08");
        // The button order is swapped for the second job, so each save button is checked both as
        // the first save and as the repeated one.
        foreach (var (job, first, again) in new[] { ("J1001", "ImageButton5", "ImageButton2"), ("J1002", "ImageButton2", "ImageButton5") })
        {
            // Open is called once, then Click twice rather than Press. The second Click therefore
            // posts the hidden fields from the first click's reply, and it relies on the first
            // save having been stored.
            await visitor.Open(Page + job + "&status=1");
            Assert.Contains("Job Saved Successfully", await visitor.Click(Page + job + "&status=1", first));
            Assert.Contains("You Have Already Saved This Job", await visitor.Click(Page + job + "&status=1", again));
        }
    }

    [Fact]
    public async Task Forward_OpensForwardJobWithTheJob()
    {
        var visitor = new Visitor();
        foreach (string button in new[] { "ImageButton6", "ImageButton3" })
        {
            // The company name is expected form-encoded: in "O'Neil & Sons" the apostrophe becomes
            // %27, each space becomes +, and & becomes %26. In the title, the colon becomes %3a
            // with lowercase hex.
            Assert.Contains("window.open('https://www.jobsite.example/Job/forwardjob.aspx?JobID=J1002&comname=O%27Neil+%26+Sons&title=Domain%3aOffice'",
                await visitor.Press(Page + "J1002", button));
        }
    }

    [Fact]
    public async Task Website_CompanyNameAndWebsiteLinkOpenTheSite()
    {
        var visitor = new Visitor();
        // The company name link's href must be the site URL itself, taken from the same record as
        // the website link.
        Assert.Contains("<a id=\"lblComName\" class=\"fieldname\" OnClick=\"lblComName_Click\" href=\"https://acme.example\"", await visitor.Open(Page + "J1001"));
        Assert.Contains("window.open('//www.acme.example','')", await visitor.Click(Page + "J1001", "lbl_ComWebsite", link: true));
    }

    [Fact]
    public async Task GoToProfile_GoesToSeekerAccount()
    {
        var visitor = new Visitor();
        foreach (string button in new[] { "ImageButton7", "ImageButton8" })
        {
            await visitor.Press(Page + "J1001&status=1", button);
            // Any status value leads to the same path; only the path end is compared.
            Assert.EndsWith("/Job/SeekerAccount.aspx", visitor.Location);
        }
    }
}
