/*
 * Contract for report models used by ReportPresenter: read selection and report data for a report
 * view, and return a table for a given query string.
 */
using MVPClassLib.DataAccess;
using MVPClassLib.Views;
using MVPClassLib.General;
using System.Data;

namespace MVPClassLib.Models
{
    public interface IReportModel
    {
        IDataAccess DAL { get; set; }
        DataSet GenerateReportData(ref IReportView ReportView);
        DataSet ReadSelection(ref IReportView ReportView);
        DataTable GetOtherData(string strQuery);
    }
}
