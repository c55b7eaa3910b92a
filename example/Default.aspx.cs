/*
 * Lists, adds, edits and deletes the session's records, acting as the view that RecordPresenter
 * passes to RecordModel. Each request builds a new presenter in Page_Load. A first visit whose
 * query string carries an encrypted mode and id either fills the name box or deletes at once.
 * Buttons save, clear, start a new record or mail the rendered report, and PreRender binds the
 * list last so it shows this request's changes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using MVPClassLib.General;

public partial class RecordPage : Page, IRecordView, IBaseForm
{
    protected const int EditMode = 2;
    protected const int DeleteMode = 3;
    private RecordPresenter _objPresenter;
    private Message _objMessage = new Message();

    public int KeyId
    {
        // The model finds the row to edit or delete through this property, so the id comes from
        // the link RecordLink built.
        get { return Util.DecryptToInt(Request.QueryString["id"]); }
    }
    public int UserId
    {
        get { return CurrentUser.UserId; }
        set { CurrentUser.UserId = value; }
    }
    public string RecordName
    {
        get { return txtName.Text.Trim(); }
    }
    public Message errorMessage
    {
        get { return _objMessage; }
        set { _objMessage = value; }
    }
    public bool RequireLogin { get; set; }

    public bool validateUI()
    {
        // The presenter checks this before saving, so a blank name fails validation and nothing is
        // stored.
        return RecordName != "";
    }
    public void ClearVariables()
    {
        txtName.Text = "";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ((IMasterPage)Master).SetHeader("Records");
        _objPresenter = new RecordPresenter(this);
        // Runs only on a first GET, so a save postback from an edit or delete link does not reload
        // or delete again.
        if (!IsPostBack && Request.QueryString["mode"] != null)
        {
            int mode = Util.DecryptMode(Request.QueryString["mode"]);
            if (mode == EditMode)
            {
                EditRecords(KeyId);
            }
            else if (mode == DeleteMode)
            {
                DeleteRecords(KeyId);
            }
        }
    }
    /// <summary>
    /// Runs after the click handlers, so the list reflects any save or delete made in this request.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        lblUser.Text = HttpUtility.HtmlEncode(CurrentUser.UserName);
        lnkReport.NavigateUrl = Util.GetBaseURL().TrimEnd('/') + "/Report.aspx";
        rptRecords.DataSource = _objPresenter.Read().Tables[0];
        rptRecords.DataBind();
    }
    protected string RecordLink(object id, int mode)
    {
        // Encrypted values are URL-encoded so their characters survive the query string.
        return "Default.aspx?id=" + Server.UrlEncode(Util.EncryptInteger((int)id))
            + "&mode=" + Server.UrlEncode(Util.EncryptMode(mode));
    }

    public bool AddRecords(int AddId)
    {
        // A plain request with no mode or id, so the form starts empty.
        Response.Redirect("Default.aspx");
        return true;
    }
    public bool EditRecords(int EditId)
    {
        DataRow row = _objPresenter.Read().Tables[0].Rows.Find(EditId);
        if (row != null)
        {
            txtName.Text = (string)row["Name"];
        }
        return row != null;
    }
    /// <summary>
    /// DeleteId is not used here: the presenter hands this page to the model, which reads KeyId
    /// itself.
    /// </summary>
    public bool DeleteRecords(int DeleteId)
    {
        _objPresenter.Delete();
        DisplayMessageBox(errorMessage.message);
        return errorMessage.messageID == 0;
    }
    public bool SaveRecords()
    {
        _objPresenter.Save();
        DisplayMessageBox(errorMessage.message);
        // Save and Delete leave the model's Message in errorMessage; only messageID 0 counts as
        // success.
        return errorMessage.messageID == 0;
    }
    public bool CancelRecords()
    {
        ClearVariables();
        return true;
    }
    public void DisplayMessageBox(string strMessage)
    {
        lblMessage.Text = HttpUtility.HtmlEncode(strMessage);
    }

    protected void btnUser_Click(object sender, EventArgs e)
    {
        CurrentUser.UserName = txtUser.Text.Trim();
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        SaveRecords();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        CancelRecords();
    }
    protected void btnNew_Click(object sender, EventArgs e)
    {
        AddRecords(0);
    }
    protected void btnMail_Click(object sender, EventArgs e)
    {
        // The preview is shown before sending, so it stays on the page even when SendMail throws
        // NotSupportedException, as MailerTests expects under Mono. Other exceptions propagate.
        string strHtml = Mailer.SendPageAsMail("Report.aspx");
        litPreview.Text = "<iframe srcdoc=\"" + HttpUtility.HtmlAttributeEncode(strHtml) + "\"></iframe>";
        try
        {
            Mailer.SendMail("records@example.test", "records@example.test", "Records report", strHtml);
            DisplayMessageBox("Mail sent");
        }
        catch (NotSupportedException ex)
        {
            DisplayMessageBox("Mail not sent: " + ex.Message);
        }
    }
}
