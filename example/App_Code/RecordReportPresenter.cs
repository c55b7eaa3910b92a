/*
 * Binds a report page to RecordReportModel. ReportData returns what that model's
 * GenerateReportData computes, through the base presenter.
 */
using System.Data;
using MVPClassLib.Presenters;
using MVPClassLib.Views;

public class RecordReportPresenter : ReportPresenter
{
    public RecordReportPresenter(IReportView objView)
    {
        Init(objView, new RecordReportModel());
    }
    public DataSet ReportData()
    {
        return DbGenerateReportData();
    }
}
