/*
 * Checks the base ReportPresenter with the test class acting as both report view and report model.
 * Each model method names its result after its input. The DataSetName or TableName therefore shows
 * which method ran and that the view or query reached it.
 */
using System.Data;
using MVPClassLib.Models;
using MVPClassLib.Presenters;
using MVPClassLib.Views;
using Xunit;

namespace MVPClassLib.Tests
{
    /// <summary>
    /// The test is the report page (IReportView) and its model (IReportModel).
    /// </summary>
    public class ReportPresenterTests : IReportView, IReportModel
    {
        private class RecordReportPresenter : ReportPresenter
        {
            public RecordReportPresenter(IReportView view, IReportModel model)
            {
                Init(view, model);
            }
            public DataSet Selection() { return DbReadSelection(); }
            public DataSet Data() { return DbGenerateReportData(); }
            public DataTable Criteria(string query) { return DbGenerateReportCriteria(query); }
        }

        public string ReportName { get; set; }
        public string CallProcedure { get; set; }
        public string RptFileName { get; set; }
        public string ReportTitle { get; set; }
        public DataTable dtReportTable { get; set; }
        public object DataGrid { get; set; }

        public MVPClassLib.DataAccess.IDataAccess DAL { get; set; }
        public DataSet GenerateReportData(ref IReportView ReportView)
        {
            // Reads ReportName from the view it receives, so "Records" becomes "Records data".
            return new DataSet(ReportView.ReportName + " data");
        }
        public DataSet ReadSelection(ref IReportView ReportView)
        {
            return new DataSet(ReportView.ReportName + " selection");
        }
        public DataTable GetOtherData(string strQuery)
        {
            // The table name is the query itself, which proves DbGenerateReportCriteria passes the
            // query through unchanged.
            return new DataTable(strQuery);
        }

        [Fact]
        public void ReportPageGetsWhatItsModelComputes()
        {
            // Set before the presenter runs, because the model reads it through the view.
            ReportName = "Records";
            RecordReportPresenter presenter = new RecordReportPresenter(this, this);

            Assert.Equal("Records selection", presenter.Selection().DataSetName);
            Assert.Equal("Records data", presenter.Data().DataSetName);
            Assert.Equal("Name LIKE 'A%'", presenter.Criteria("Name LIKE 'A%'").TableName);
        }
    }
}
