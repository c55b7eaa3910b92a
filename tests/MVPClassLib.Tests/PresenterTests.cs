/*
 * Checks the base Presenter by letting the test class be both the view and the model, so each call
 * the presenter makes lands on this object's fields. The nested presenter mirrors the example
 * page's presenter but takes its model as an argument.
 */
using System.Data;
using MVPClassLib.General;
using MVPClassLib.Models;
using MVPClassLib.Presenters;
using MVPClassLib.Views;
using Xunit;

namespace MVPClassLib.Tests
{
    /// <summary>
    /// The test is the page (IView) and its model (IModel), as a web app joins them.
    /// </summary>
    public class PresenterTests : IView, IModel
    {
        private class RecordPresenter : Presenter
        {
            public RecordPresenter(IView view, IModel model)
            {
                Init(view, model);
            }
            public DataSet Read() { return ReadValues(); }
            public void Save() { DBSave(); }
            public void Delete() { DbDelete(); }
        }

        private bool _valid = true;
        /// <summary>
        /// _handedView records which view the model last received, and _saves counts model saves.
        /// xUnit builds a new instance per test, so each test starts at null and 0.
        /// </summary>
        private IView _handedView;
        private int _saves;
        private DataSet _records = new DataSet();

        /// <summary>
        /// Fixed at 7 so the model's replies can be traced back to this view.
        /// </summary>
        public int KeyId { get { return 7; } }
        public int UserId { get; set; }
        public bool validateUI() { return _valid; }
        public Message errorMessage { get; set; } = new Message();
        public void ClearVariables() { }

        public MVPClassLib.DataAccess.IDataAccess DAL { get; set; }
        public Message Save(ref IView SaveEntity)
        {
            _handedView = SaveEntity;
            _saves++;
            return new Message { messageID = 1, message = "Saved", NewId = SaveEntity.KeyId };
        }
        public DataSet ReadValues(ref IView ReadEntity)
        {
            _handedView = ReadEntity;
            return _records;
        }
        public Message DeleteRecord(ref IView DelEntity)
        {
            return new Message { messageID = 2, message = "Deleted " + DelEntity.KeyId };
        }

        [Fact]
        public void RecordPageReadsSavesAndDeletesThroughItsModel()
        {
            RecordPresenter presenter = new RecordPresenter(this, this);

            Assert.Same(_records, presenter.Read());
            Assert.Same(this, _handedView);

            // Cleared first so the next assertion proves that Save handed the view over anew.
            _handedView = null;
            presenter.Save();
            Assert.Same(this, _handedView);
            // The presenter stores the model's Message in the view's errorMessage. NewId 7 is this
            // view's KeyId, echoed back by Save.
            Assert.Equal("Saved", errorMessage.message);
            Assert.Equal(7, errorMessage.NewId);

            presenter.Delete();
            Assert.Equal(2, errorMessage.messageID);
            Assert.Equal("Deleted 7", errorMessage.message);
        }

        [Fact]
        public void SaveOfAnInvalidViewFailsValidationWithoutSaving()
        {
            // With validateUI false, the model's Save must not run; the presenter writes messageID
            // 99 and "Validation Failed" instead.
            _valid = false;
            new RecordPresenter(this, this).Save();

            Assert.Equal(0, _saves);
            Assert.Equal(99, errorMessage.messageID);
            Assert.Equal("Validation Failed", errorMessage.message);
        }
    }
}
