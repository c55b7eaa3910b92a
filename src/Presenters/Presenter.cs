/*
 * Base class for form presenters. Init stores a view and model pair, and the protected helpers
 * forward read, save and delete to the model and place its Message result on the view.
 */
using MVPClassLib.Views;
using MVPClassLib.Models;
using System.Data;

namespace MVPClassLib.Presenters
{
    public class Presenter
    {
        private IView _objIView;
        private IModel _objIModel;

        public bool IsRedirect = false;
        public string redirectPage = "";

        /// <summary>
        /// Must run before any other helper, since the helpers use these fields without null
        /// checks.
        /// </summary>
        protected void Init(IView objIView, IModel objIModel)
        {
            _objIView = objIView;
            _objIModel = objIModel;
        }

        protected DataSet ReadValues()
        {
            return _objIModel.ReadValues(ref _objIView);
        }
        protected  void DBSave()
        {
            if (_objIView.validateUI() == true)
            {
                _objIView.errorMessage = _objIModel.Save(ref _objIView);
            }
            else
            {
                // This branch writes into the view's existing Message, so the view must already
                // hold one; code 99 marks a failed validation.
                _objIView.errorMessage.messageID = 99;
                _objIView.errorMessage.message = "Validation Failed";
            }
        }
        protected void DbDelete()
        {
            _objIView.errorMessage = _objIModel.DeleteRecord(ref _objIView);
        }

       
    }
}
