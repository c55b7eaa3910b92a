/*
 * Base class for report presenters. Init stores a report view and model, and the protected helpers
 * forward selection, report-data and criteria queries to the model.
 */
using MVPClassLib.Views;
using MVPClassLib.Models;
using System.Data;


namespace MVPClassLib.Presenters
{
    public class ReportPresenter
    {
        private IReportView _objIRepView;
        private IReportModel _objIRepModel;

        protected void Init(IReportView objIView, IReportModel objIModel)
        {
            _objIRepView = objIView;
            _objIRepModel = objIModel;
        }

        protected DataSet DbReadSelection()
        {
            return _objIRepModel.ReadSelection(ref _objIRepView);
        }
        protected DataSet DbGenerateReportData() 
        {
            return _objIRepModel.GenerateReportData(ref _objIRepView);
        }
        /// <summary>
        /// Passes the query text through unchanged and does not involve the view.
        /// </summary>
        protected DataTable DbGenerateReportCriteria(string strQuery)
        {
            return _objIRepModel.GetOtherData(strQuery);
        }
               
    }
}
