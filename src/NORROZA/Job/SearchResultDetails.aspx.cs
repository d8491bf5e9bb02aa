/*
 * Shows the details of the one job named by the JobID query-string value, and handles the apply,
 * save, forward and account buttons on that page. On the first request JobDetails reads the job
 * row with ADO.NET and fills the labels, hiding each value/caption pair whose column is empty. It
 * also stores the company email, apply path and company ID in view state. NavigateToWebsite and
 * DisplayCompanyLogo run on every load after it and look the company up through
 * ViewState["ComID"]. Whether the query string carries a "status" key decides which cells show,
 * whether applying goes through ApplyOnline and whether saving runs or redirects; those paths read
 * the candidate ID from Session["uid"].
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class SearchResultDetails : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// JobDetails runs only on the first request. On postbacks the labels keep their text through
    /// view state, which is why the lines after this block can read lblJobID.Text and
    /// ViewState["ComID"] on every load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {

            JobDetails();
            // The four cells are shown only when the query string has a "status" key at all; its
            // value is never checked.
            if (Request.QueryString["status"] == null)
            {
                td1.Visible = false;
                td2.Visible = false;
                td3.Visible = false;
                td4.Visible = false;
            }
            else
            {
                td1.Visible = true;
                td2.Visible = true;
                td3.Visible = true;
                td4.Visible = true;
            }
        }
        // This copy runs on every load so the forward buttons can read the job ID from
        // HiddenField1. If the row had no JobID, the label keeps its markup text.
        HiddenField1.Value = lblJobID.Text;
        //hyper link at Website

        NavigateToWebsite();
        DisplayCompanyLogo();
    }
    private void JobDetails()
    {
        string strSelect = "";
        // The column order of this SELECT fixes the positional indexes used below: 1 ComName, 2
        // ComUid, 3 ComEmail, 4 ComDescription, 6 JobDesignation, 7 JobType, 8 JobDesc, 9 JobID,
        // 10 to 12 JobProf, JobCategory and JobSubCategory, 13 JobSkill, 14 JobExp, 15 to 17
        // JobLoc, JobState and JobDist, 18 to 23 the salary parts, 25 ComBenefit, 28
        // LastDateOfApply and 36 JobApplyPath. Adding or moving a column shifts every index after
        // it.
        strSelect += "select Slno,ComName,ComUid,ComEmail,ComDescription,JobName,JobDesignation,";
        // coalesce turns a NULL JobType into 'Not Mentioned'. As a result, the later empty test
        // hides the job type only when the stored value is an empty string.
        strSelect += "coalesce(JobType,'Not Mentioned') As JobType,JobDesc,JobID,JobProf,JobCategory,JobSubCategory,";
        // The coalesced JobSkill column has no alias, so it can only be read by its index, 13.
        strSelect += "coalesce(JobSkill,'Not Mentioned'),JobExp,JobLoc,JobState,JobDist,";
        strSelect += "MinPayType,";
        strSelect += "MinSalary,";
        strSelect += "MinPayDuration,";
        strSelect += "MaxPayType,";
        strSelect += "MaxSalary,";
        strSelect += "MaxPayDuration,";
        strSelect += "coalesce('Not Mentioned',NoVacancy,'') As NoVacancy,";
        strSelect += "ComBenefit,JobIdnt,JobPayable,LastDateOfApply,PaymentForJob,";
        strSelect += "coalesce(null,JobComWebSite,'') As JobComWebSite,";
        strSelect += "coalesce(null,JobComAddress,'') As JobComAddress,";
        strSelect += "coalesce(null,JobComPhno,'') As JobComPhno,";
        strSelect += "JobQual,JobCity,HotJob,";
        strSelect += "coalesce(null,JobApplyPath,'Not Mentioned') As JobApplyPath,";
        strSelect += "coalesce(null,cast(ActivationDate as varchar),'Not Mentioned') As ActivationDate,";
        strSelect += "JobExpMax ";
        strSelect += "from JobDetails";


        string strConn = NORROZA.GlobalConnection.common();
        SqlConnection con = new SqlConnection(strConn);
        try
        {
            con.Open();
            // If JobID is missing from the query string, ToString throws on null. The catch below
            // catches it and writes the message into lblApplyDate.
            string jobID = Request.QueryString["JobID"].ToString();
            // Only rows with PaymentForJob=1 are shown. A job that matches the JobID but lacks
            // that flag ends in "No Job Found".
            strSelect = strSelect + " where JobID=@JobID and PaymentForJob=1 order by LastDateOfApply desc";
            SqlCommand cmd = new SqlCommand(strSelect, con);
            cmd.Parameters.AddWithValue("@JobID", jobID);
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            da.SelectCommand = cmd;
            // The first Fill creates table "kk". It is Tables[0], the table read below, and count
            // takes its row count.
            da.Fill(ds, "kk");
            // The DataSet is stored by reference, and view state is serialized later in the page
            // life cycle. So the "JobDetails" table added on the next line is saved with it too.
            ViewState["DS"] = ds;
            // The second Fill adds a table "JobDetails" holding at most one row, starting at row
            // startRecord of the result.
            da.Fill(ds, startRecord, 1, "JobDetails");
            count = ds.Tables["kk"].Rows.Count;

            // Only the first row is used. Because of the descending LastDateOfApply order, if
            // several rows share a JobID, the one with the latest deadline is shown.
            if (ds.Tables[0].Rows.Count > 0)
            {

                //ComEmail
                ViewState["Email"] = ds.Tables[0].Rows[0][3].ToString();
                //JobApplyPath
                ViewState["JobApplyPath"] = ds.Tables[0].Rows[0][36].ToString();
                //Company ID
                ViewState["ComID"] = ds.Tables[0].Rows[0][2].ToString();

                //Company Name
                lblComName.Text = ds.Tables[0].Rows[0][1].ToString();

                //Company Email Id
                lblComEmail.Text = lblComEmail.Text + ds.Tables[0].Rows[0][3].ToString();
                // Job ID
                if (ds.Tables[0].Rows[0][9].ToString() == "")
                {
                    lblJobID.Visible = false;
                    Label1.Visible = false;
                }
                else
                {
                    lblJobID.Text = ds.Tables[0].Rows[0][9].ToString();
                }
                //Apply Date
                if (ds.Tables[0].Rows[0][28].ToString() == "")
                {
                    lblApplyDate.Visible = false;
                    Label2.Visible = false;
                }
                else
                {
                    // The stored deadline is parsed and shown as abbreviated month, two-digit day
                    // and four-digit year. A value that cannot be parsed throws and ends the
                    // method in the catch, leaving later labels unfilled.
                    lblApplyDate.Text = lblApplyDate.Text + Convert.ToDateTime(ds.Tables[0].Rows[0][28].ToString()).ToString("MMM dd yyyy");
                }
                // Post
                if (ds.Tables[0].Rows[0][6].ToString() == "")
                {
                    lblPosition.Visible = false;
                    Label3.Visible = false;
                }
                else
                {
                    lblPosition.Text = ds.Tables[0].Rows[0][6].ToString();
                }



                //Job categories

                if (ds.Tables[0].Rows[0]["JobCategory"].ToString() == "No Category" && (ds.Tables[0].Rows[0]["JobSubCategory"].ToString() == "No SubCategory"))
                {
                    lblJobProfCatSubCat.Text = lblJobProfCatSubCat.Text + ds.Tables[0].Rows[0][10].ToString();
                }
                else
                {
                    lblJobProfCatSubCat.Text = lblJobProfCatSubCat.Text + ds.Tables[0].Rows[0][10].ToString() + "(" + ds.Tables[0].Rows[0][11].ToString() + ", " + ds.Tables[0].Rows[0][12].ToString() + ")";
                }



                //Job Type
                if (ds.Tables[0].Rows[0][7].ToString() == "")
                {
                    lblJobType.Visible = false;
                    Label10.Visible = false;

                }
                else
                {
                    lblJobType.Text = lblJobType.Text + ds.Tables[0].Rows[0][7].ToString();
                }

                // Company Website
                if (ds.Tables[0].Rows[0]["JobComWebsite"].ToString() == "")
                {
                    lbl_ComWebsite.Visible = false;
                    Label11.Visible = false;
                }
                else
                {
                    lbl_ComWebsite.Text = ds.Tables[0].Rows[0]["JobComWebsite"].ToString();
                }

                //Company Address
                if (ds.Tables[0].Rows[0]["JobComAddress"].ToString() == "")
                {
                    lbl_ComAddress.Visible = false;
                    Label12.Visible = false;
                }
                else
                {
                    lbl_ComAddress.Text = ds.Tables[0].Rows[0]["JobComAddress"].ToString();
                }

                //Company Phone
                if (ds.Tables[0].Rows[0]["JobComPhno"].ToString() == "")
                {
                    lbl_ComPhNo.Visible = false;
                    Label13.Visible = false;
                }
                else
                {
                    lbl_ComPhNo.Text = ds.Tables[0].Rows[0]["JobComPhno"].ToString();
                }

                //Educational Requirement
                if (ds.Tables[0].Rows[0]["JobQual"].ToString() == "")
                {
                    lbl_EduDetails.Visible = false;
                    Label14.Visible = false;
                }
                else
                {
                    lbl_EduDetails.Text = ds.Tables[0].Rows[0]["JobQual"].ToString();
                }

                //Company Description
                if (ds.Tables[0].Rows[0][4].ToString() == "")
                {
                    lblComDesc.Visible = false;
                    Label4.Visible = false;
                }
                else
                {
                    // Free-text company and job fields are trimmed and HTML-encoded before they go
                    // into the label.
                    lblComDesc.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][4].ToString().Trim());
                }

                //Comany Benefit

                if (ds.Tables[0].Rows[0][25].ToString() == "")
                {
                    lblComBenefit.Visible = false;
                    Label5.Visible = false;
                }
                else
                {
                    lblComBenefit.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][25].ToString().Trim());
                }

                //If the Company post other details

                if (ds.Tables[0].Rows[0][8].ToString() == "")
                {
                    lblJobDesc.Visible = false;
                    Label6.Visible = false;
                }
                else
                {
                    lblJobDesc.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][8].ToString().Trim());
                }

                //Skill Required
                if (ds.Tables[0].Rows[0][13].ToString() == "")
                {
                    lblSkillExp.Visible = false;
                    Label7.Visible = false;
                }
                else
                {
                    lblSkillExp.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][13].ToString());
                }

                //Experience Required
                if (ds.Tables[0].Rows[0][14].ToString() == "")
                {
                    lblexp.Visible = false;
                    Label16.Visible = false;
                }
                else
                {
                    // For example, JobExp 2 and JobExpMax 5 give "2 Year(s) To 5 Year(s)".
                    // JobExpMax is printed even when it is empty.
                    lblexp.Text = ds.Tables[0].Rows[0][14].ToString() + " " + "Year(s)" + ' ' + "To" + ' ' + ds.Tables[0].Rows[0]["JobExpMax"].ToString() + ' ' + "Year(s)";
                }



                //Job Location
                if ((ds.Tables[0].Rows[0][16].ToString() == "") && (ds.Tables[0].Rows[0][17].ToString() == "") && ds.Tables[0].Rows[0][15].ToString() == "")
                {
                    lblLocation.Visible = false;
                    Label8.Visible = false;
                }
                else
                {
                    string location = "";
                    string jState = ds.Tables[0].Rows[0][16].ToString();
                    string jDist = ds.Tables[0].Rows[0][17].ToString();
                    // With both state and district the text is "Posting: L In S At D(City :C)".
                    // With district only it is "Posting: L At D(City :C)", with state only
                    // "Posting: L In S(City :C)", and with neither "Posting: L(City :C)". For
                    // example, location "Head Office", empty state and district "North" give
                    // "Posting: Head Office At North(City :...)".
                    if (jState != null && jState != "")
                    {
                        if (jDist != null && jDist != "")
                        {
                            location = "Posting: " + ds.Tables[0].Rows[0][15].ToString() + " In " + ds.Tables[0].Rows[0][16].ToString() + " At " + ds.Tables[0].Rows[0][17].ToString()+ "(City :" + ds.Tables[0].Rows[0]["JobCity"].ToString()+ ")";
                        }
                    }

                    if ((jState == null || jState == ""))
                    {
                        if ((jDist != null && jDist != ""))
                        {
                            location = "Posting: " + ds.Tables[0].Rows[0][15].ToString() + " At " + ds.Tables[0].Rows[0][17].ToString()+ "(City :" + ds.Tables[0].Rows[0]["JobCity"].ToString()+ ")";
                        }
                    }
                    if (jState != null && jState != "")
                    {
                        if ((jDist == null || jDist == ""))
                        {
                            location = "Posting: " + ds.Tables[0].Rows[0][15].ToString() + " In " + ds.Tables[0].Rows[0][16].ToString()+ "(City :" + ds.Tables[0].Rows[0]["JobCity"].ToString()+ ")";
                        }

                    }
                    if ((jState == null || jState == "") && (jDist == null || jDist == ""))
                    {
                        location = "Posting: " + ds.Tables[0].Rows[0][15].ToString() + "(City :" + ds.Tables[0].Rows[0]["JobCity"].ToString()+ ")";
                    }
                    lblLocation.Text = location;
                }

                //Salary Description

                string MinPayType = ds.Tables[0].Rows[0][18].ToString();
                string MinSalary = ds.Tables[0].Rows[0][19].ToString();
                string MinPayDuration = ds.Tables[0].Rows[0][20].ToString();
                string MaxPayType = ds.Tables[0].Rows[0][21].ToString();
                string MaxSalary = ds.Tables[0].Rows[0][22].ToString();
                string MaxPayDuration = ds.Tables[0].Rows[0][23].ToString();
                // MinPayType alone decides the negotiable case; the other salary columns are
                // ignored then. Otherwise "Rs", "10000", "Month", "Rs", "20000", "Month" give
                // "From Rs10000(Month) To Rs20000(Month)".
                if (MinPayType == "")
                {
                    lblSalary.Text = "Salary Is Negotiable.";
                }
                else
                {
                    lblSalary.Text = "From " + MinPayType + MinSalary + '(' + MinPayDuration + ')' + ' ' + "To" + ' ' + MaxPayType + MaxSalary + '(' + MaxPayDuration + ')';
                }
            }
            else
            {
                lblMsg.Text = "No Job Found";
            }
        }
        catch (Exception err)
        {
            // Any failure puts the error text into the apply-date label. Labels already filled
            // before the failure keep their values.
            lblApplyDate.Text = err.Message;
        }
        finally
        {
            // Close also runs when Open itself failed; closing a connection that was never opened
            // does not throw.
            con.Close();
        }
    }


    /// <summary>
    /// The field is static, so one value is shared by every request to this page class. It is the
    /// start row for the second Fill, and at its default of 0 that is the first matching row.
    /// </summary>
    static int startRecord;
    /// <summary>
    /// This is reset to the "kk" row count on each JobDetails call. Being static, it holds the
    /// value from whichever request ran last.
    /// </summary>
    static int count;

    /// <summary>
    /// When the job has a company email, applying happens on this site: without "status" it
    /// redirects to ApplyOnline.aspx, with it ApplyOnline runs here. Otherwise the external
    /// JobApplyPath opens in a new window, and JavaScriptStringEncode keeps the path inside the
    /// single-quoted script literal. ViewState["Email"] is set only when JobDetails found a row.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (ViewState["Email"].ToString() != "")
        {
            if (Request.QueryString["status"] == null)
            {
                // The JobID parameter carries the job ID label text, and JID carries the raw JobID
                // from the query string.
                Response.Redirect("ApplyOnline.aspx?JobID=" + lblJobID.Text + "&JID=" + Request.QueryString["JobID"].ToString());
            }
            else
            {
                ApplyOnline();
            }
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "Open", "window.open('" + HttpUtility.JavaScriptStringEncode(ViewState["JobApplyPath"].ToString()) + "')", true);
        }
    }
    /// <summary>
    /// With "status" present, this saves the job for the candidate in Session["uid"]; without it,
    /// it redirects to CandidateIDExists.aspx with the job ID.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["status"] != null)
        {
            string strConn = NORROZA.GlobalConnection.common();
            SqlConnection cn = new SqlConnection(strConn);
            try
            {
                cn.Open();
                string str = "select JobID from SaveSearchedJob where CanID in(select ID from JobMaster where ID=@uid)";
                SqlCommand cmd = null;
                cmd = new SqlCommand(str, cn);
                cmd.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
                if (str == null)
                {
                    lblMsg.Text = "You Have Already Saved This Job";
                }
                else
                {
                    // One row is inserted with the session's JobDesc (Convert.ToString gives ""
                    // when it is missing), the query-string JobID and the candidate ID. Exactly
                    // one affected row counts as success.
                    string strin = "insert into SaveSearchedJob(JobDesc,JobID,CanID)values(@JobDesc,@JobID,@CanID)";
                    cmd = new SqlCommand(strin, cn);
                    cmd.Parameters.AddWithValue("@JobDesc", Convert.ToString(Session["JobDesc"]));
                    cmd.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
                    cmd.Parameters.AddWithValue("@CanID", Session["uid"].ToString().Trim());
                    int k = cmd.ExecuteNonQuery();
                    if (k == 1)
                    {
                        lblMsg.Text = "Job Saved Successfully";
                    }
                    else
                    {
                        lblMsg.Text = "Error!! While Saving Job";
                    }
                }
            }
            catch (Exception err)
            {
                // Whatever exception occurs, the next assignment overwrites the error text, so the
                // user always sees the already-saved message.
                lblMsg.Text = err.Message;
                lblMsg.Text = "You Have Already Saved This Job";
            }
            finally
            {
                cn.Close();
            }
        }
        else
        {
            // Request.QueryString lookups ignore case, so "JobiD" reads the same value as "JobID".
            Response.Redirect("CandidateIDExists.aspx" + "?JobID=" + Request.QueryString["JobiD"].ToString());
        }
    }
    private void NavigateToWebsite()
    {
        if (ViewState["ComID"] != null)
        {
            string strConn = NORROZA.GlobalConnection.common();
            SqlConnection con = new SqlConnection(strConn);
            SqlCommand cmd = null;
            SqlTransaction trans = null;
            string strSelect = "select comWebSite from JobMasterC where ID=(select distinct ComUid from JobDetails where ComUid=@ComID)";
            try
            {
                con.Open();
                // The transaction wraps a single read and nothing is written. It is committed when
                // a website is found and rolled back otherwise.
                trans = con.BeginTransaction();
                cmd = new SqlCommand(strSelect, con);
                cmd.Parameters.AddWithValue("@ComID", ViewState["ComID"].ToString());
                cmd.Transaction = trans;
                // ExecuteScalar gives null when no row matches. A DBNull column makes the string
                // cast throw, and the catch writes that message straight into the response.
                string str = (string)cmd.ExecuteScalar();
                if ((str != null) && (str != ""))
                {
                    Tb1.Visible = true;
                    trans.Commit();
                    lblComName.NavigateUrl = "https://" + str;
                }
                else
                {

                    trans.Rollback();

                }
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                trans.Rollback();
            }
            finally
            {
                con.Close();
                con.Dispose();
                trans.Dispose();
                cmd.Dispose();
            }
        }
        else
        {
            // With no company ID in view state the job was not found, so the message is set and
            // the company table is hidden.
            lblMsg.Text = "No Job Found";
            Tb1.Visible = false;
        }
    }
    //Get the Company Logo
    private void DisplayCompanyLogo()
    {
        // This uses the same company lookup as NavigateToWebsite, but reads CompanyLogo and sets
        // the image URL from it.
        if (ViewState["ComID"] != null)
        {
            string strConn = NORROZA.GlobalConnection.common();
            SqlConnection con = new SqlConnection(strConn);
            SqlCommand cmd = null;
            SqlTransaction trans = null;

            string strSelect = "select CompanyLogo from JobMasterC where ID=(select distinct ComUid from JobDetails where ComUid=@ComID)";
            try
            {

                con.Open();
                trans = con.BeginTransaction();
                cmd = new SqlCommand(strSelect, con);
                cmd.Parameters.AddWithValue("@ComID", ViewState["ComID"].ToString());
                cmd.Transaction = trans;

                string str = (string)cmd.ExecuteScalar();
                // The comparison uses the exact stored sentinel text, spelling included. Every
                // other value becomes ImageUrl and shows Tb1, including null when no row matches.
                if (str != "No Logo Uploaede")
                {
                    trans.Commit();
                    Tb1.Visible = true;
                    ImgComLogo.ImageUrl = str;
                }
                else
                {
                    trans.Rollback();
                    ImgComLogo.Visible = false;
                }
                if (str == "No Logo Uploaede")
                {
                    ImgComLogo.Visible = false;

                }
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
                trans.Rollback();
            }
            finally
            {
                con.Close();
                con.Dispose();
                trans.Dispose();
                cmd.Dispose();
            }
        }
        else
        {
            lblMsg.Text = "No Job Found";
            Tb1.Visible = false;

        }
    }


    /// <summary>
    /// Opens the forward page in a fixed-size popup. Each query value is URL-encoded first, then
    /// the whole URL is JavaScript-encoded for the quoted literal. The job ID comes from
    /// HiddenField1, which Page_Load fills on every load.
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        this.ClientScript.RegisterStartupScript(this.GetType(), "Open()", "window.open('" + HttpUtility.JavaScriptStringEncode("https://www.jobsite.example/Job/forwardjob.aspx?JobID=" + HttpUtility.UrlEncode(HiddenField1.Value) + "&comname=" + HttpUtility.UrlEncode(lblComName.Text) + "&title=" + HttpUtility.UrlEncode(lblJobProfCatSubCat.Text)) + "','','menubar=no,toolbar=no,location=no,scrollbar=no,resizable=no,width=550px,height=400px');", true);
    }
    /// <summary>
    /// This is the same apply logic as ImageButton1_Click, for a second button on the page.
    /// </summary>
    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        if (ViewState["Email"].ToString() != "")
        {
            if (Request.QueryString["status"] == null)
            {
                Response.Redirect("ApplyOnline.aspx?JobID=" + lblJobID.Text + "&JID=" + Request.QueryString["JobID"].ToString());
            }
            else
            {
                ApplyOnline();
            }
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "Open", "window.open('" + HttpUtility.JavaScriptStringEncode(ViewState["JobApplyPath"].ToString()) + "')", true);
        }
    }
    /// <summary>
    /// This is the same save logic as ImageButton2_Click, for a second button on the page.
    /// </summary>
    protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["status"] != null)
        {
            string strConn = NORROZA.GlobalConnection.common();
            SqlConnection cn = new SqlConnection(strConn);
            try
            {
                cn.Open();
                string str = "select JobID from SaveSearchedJob where CanID in(select ID from JobMaster where ID=@uid)";
                SqlCommand cmd = null;
                cmd = new SqlCommand(str, cn);
                cmd.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
                if (str == null)
                {
                    lblMsg.Text = "You Have Already Saved This Job";
                }
                else
                {
                    string strin = "insert into SaveSearchedJob(JobDesc,JobID,CanID)values(@JobDesc,@JobID,@CanID)";
                    cmd = new SqlCommand(strin, cn);
                    cmd.Parameters.AddWithValue("@JobDesc", Convert.ToString(Session["JobDesc"]));
                    cmd.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
                    cmd.Parameters.AddWithValue("@CanID", Session["uid"].ToString().Trim());
                    int k = cmd.ExecuteNonQuery();
                    if (k == 1)
                    {
                        lblMsg.Text = "Job Saved Successfully";
                    }
                    else
                    {
                        lblMsg.Text = "Error!! While Saving Job";
                    }
                }
            }
            catch (Exception err)
            {
                lblMsg.Text = err.Message;
                lblMsg.Text = "You Have Already Saved This Job";
            }
            finally
            {
                cn.Close();
            }
        }
        else
        {
            Response.Redirect("CandidateIDExists.aspx" + "?JobID=" + Request.QueryString["JobiD"].ToString());
        }
    }
    /// <summary>
    /// This is the same forward popup as ImageButton3_Click.
    /// </summary>
    protected void ImageButton6_Click(object sender, ImageClickEventArgs e)
    {
        this.ClientScript.RegisterStartupScript(this.GetType(), "Open()", "window.open('" + HttpUtility.JavaScriptStringEncode("https://www.jobsite.example/Job/forwardjob.aspx?JobID=" + HttpUtility.UrlEncode(HiddenField1.Value) + "&comname=" + HttpUtility.UrlEncode(lblComName.Text) + "&title=" + HttpUtility.UrlEncode(lblJobProfCatSubCat.Text)) + "','','menubar=no,toolbar=no,location=no,scrollbar=no,resizable=no,width=550px,height=400px');", true);
    }
    /// <summary>
    /// Returns the JobDesignation for the query-string JobID. On an error the result stays "" and
    /// the message goes to Label1; when no row matches, ExecuteScalar yields null. ApplyOnline
    /// places the result in its redirect URL.
    /// </summary>
    string SelectPost()
    {
        SqlCommand cmd = null;
        string post = "";
        string strConn = NORROZA.GlobalConnection.common();
        SqlConnection con = new SqlConnection(strConn);
        try
        {
            con.Open();
            string strSelect = "select JobDesignation from JobDetails where JobID=@JobID";
            cmd = new SqlCommand(strSelect, con);
            cmd.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
            post = (string)cmd.ExecuteScalar();
        }
        catch (Exception err)
        {
            Label1.Text = err.Message;
        }
        finally
        {
            con.Close();

            con.Close();
            cmd.Dispose();
        }
        return post;
    }
    /// <summary>
    /// Checks run in this order: no existing application, CV uploaded, login row found, account
    /// activated, account not locked, then the payable rule. Only when all of them pass does it
    /// redirect to JobApplyConfirm.aspx; each failure sets its own message.
    /// </summary>
    private void ApplyOnline()
    {
        string strConn = NORROZA.GlobalConnection.common();
        SqlConnection con = new SqlConnection(strConn);
        try
        {
            con.Open();
            // Substring(0, 2) throws when the session ID is shorter than two characters. The outer
            // catch then shows the message.
            string s = Session["uid"].ToString().Trim().Substring(0, 2);
            string sql = "select JobID from JobApply where canid=@uid and JobID=@JobID";
            string strSel = "select * from JobLogin where ID=@uid";
            string strSelCV = "select candidatecv from JobMaster where ID=@uid";
            string strApply = "select canid from JobApply where JobID=@JobID and canid=@uid";
            string strJobPayable = "select JobPayable from JobDetails where JobID=@JobID";
            SqlCommand cmd = new SqlCommand(strJobPayable, con);
            cmd.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
            // The cast to int needs JobPayable to be a non-null int column. A NULL, or a missing
            // job row, throws into the outer catch.
            int val = (int)cmd.ExecuteScalar();
            string str = "select PayableUser from JobLogin where ID=@uid";
            SqlCommand cmd1 = new SqlCommand(str, con);
            cmd1.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
            string str2 = (string)cmd1.ExecuteScalar();

            // str3 and str1 both ask JobApply for the same job and candidate pair. Null from both
            // means no application exists yet.
            SqlCommand cmd2 = new SqlCommand(strApply, con);
            cmd2.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
            cmd2.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
            string str3 = (string)cmd2.ExecuteScalar();
            SqlCommand cmd3 = new SqlCommand(sql, con);
            cmd3.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
            cmd3.Parameters.AddWithValue("@JobID", Request.QueryString["JobID"].ToString());
            string str1 = (string)cmd3.ExecuteScalar();
            if ((str3 == null && str1 == null) || (str3 == "" && str1 == ""))
            {
                string strConn1 = NORROZA.GlobalConnection.common();
                SqlConnection con1 = new SqlConnection(strConn1);
                try
                {
                    con1.Open();
                    SqlCommand cmd4 = new SqlCommand(strSel, con1);
                    cmd4.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
                    // CommandBehavior.CloseConnection closes con1 as soon as the reader is closed.
                    SqlDataReader dr = cmd4.ExecuteReader(CommandBehavior.CloseConnection);
                    // This command runs on the first connection, since con1 is busy with the open
                    // reader.
                    SqlCommand cmd9 = new SqlCommand(strSelCV, con);
                    cmd9.Parameters.AddWithValue("@uid", Session["uid"].ToString().Trim());
                    string strr = (string)cmd9.ExecuteScalar();
                    // The CV value is compared to exact sentinel text. A null result, from a
                    // missing JobMaster row, passes this check.
                    if (strr != "No CV Uploaded")
                    {
                        if (dr.Read())
                        {
                            if (dr["Activated"].ToString() == "1")
                            {
                                if (dr["Locked"].ToString() == "0")
                                {
                                    // A paid job (JobPayable 1) needs PayableUser "1". A free job
                                    // (0) accepts "0" or "1". So val 1 with str2 "0" shows the
                                    // payment link, and any other JobPayable value always does.
                                    if ((val == 1 && str2 == "1") || ((val == 0 && str2 == "0") || (val == 0 && str2 == "1")))
                                    {
                                        Session["UID"] = Session["uid"].ToString().Trim();

                                        // Response.Redirect ends the response by throwing
                                        // ThreadAbortException. The catch blocks run and set
                                        // lblMsg, but the exception is raised again at their end,
                                        // so the redirect still completes.
                                        Response.Redirect("JobApplyConfirm.aspx?JobID=" + lblJobID.Text + "&JID=" + Request.QueryString["JobID"].ToString()+ "&post=" + SelectPost() + "&status=1");
                                    }
                                    else
                                    {
                                        Session["UID"] = Session["uid"].ToString().Trim();
                                        // The message holds an HTML link with the user ID as
                                        // parameter a. The Label renders its text as markup, so
                                        // the link is clickable.
                                        lblMsg.Text = "Only The Payable User Can Apply This Job." + "<a href=PaymentMode.aspx?a=" + Session["UID"].ToString() + "+&b=100><font color=blue>Click Here To Become A Payable User</font></a>";
                                    }

                                }
                                else
                                {
                                    lblMsg.Text = "Account Is Activated But Locked.Please Contact With Us";
                                }
                            }
                            else
                            {
                                lblMsg.Text = "Your Account Is Inactive.Please Pay For Activation";
                            }
                        }
                        else
                        {
                            Label1.Text = "User Information Not Found";
                        }
                    }
                    else
                    {
                        lblMsg.Text = "Please LogIn And Upload Your CV First To Apply Jobs";
                    }
                }
                catch (Exception err)
                {
                    lblMsg.Text = err.Message;
                }
                finally
                {                   
                    // Closing con1 also ends the reader opened on it.
                    con1.Close();
                    con1.Dispose();
                }
            }
            else
            {
                lblMsg.Text = "You Have Already Applied For The job";
            }
        }
        catch (Exception err)
        {
            lblMsg.Text = err.Message;
        }
        finally
        {
            con.Close();
        }
    }
    /// <summary>
    /// Both account buttons just send the user to SeekerAccount.aspx.
    /// </summary>
    protected void ImageButton7_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("SeekerAccount.aspx");
    }
    protected void ImageButton8_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("SeekerAccount.aspx");
    }
    protected void lbl_ComWebsite_Click(object sender, EventArgs e)
    {
        // The URL is HiddenField2's value, then "//", then the website label text. It is
        // JavaScript-encoded so it stays inside the single-quoted window.open argument.
        this.ClientScript.RegisterStartupScript(this.GetType(), "Open()", "window.open('" + HttpUtility.JavaScriptStringEncode(HiddenField2.Value + "//" + lbl_ComWebsite.Text) + "','')", true);
    }
}
