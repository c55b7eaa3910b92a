/*
 * Contract for report pages: name, procedure, report file, title, data table and grid for a report
 * model.
 */
using MVPClassLib.General;
using System.Data;

namespace MVPClassLib.Views
{
    public interface IReportView
    {
        string ReportName { get; set; }
        string CallProcedure { get; set; }
        string RptFileName { get; set; }
        string ReportTitle { get; set; }
        DataTable dtReportTable { get; set; }
        object DataGrid { get; set; }
    }
}
