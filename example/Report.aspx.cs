/*
 * Shows the session's records in a grid. Each load, postbacks included, asks RecordReportPresenter
 * for the report data and binds its first table.
 */
using System;
using System.Data;
using System.Web.UI;
using MVPClassLib.General;
using MVPClassLib.Views;

public partial class ReportPage : Page, IReportView
{
    public string ReportName { get; set; }
    public string CallProcedure { get; set; }
    public string RptFileName { get; set; }
    public string ReportTitle { get; set; }
    public DataTable dtReportTable { get; set; }
    public object DataGrid { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set first because the header call reads it.
        ReportTitle = "Records report";
        ((IMasterPage)Master).SetHeader(ReportTitle);
        dtReportTable = new RecordReportPresenter(this).ReportData().Tables[0];
        gvReport.DataSource = dtReportTable;
        gvReport.DataBind();
    }
}
