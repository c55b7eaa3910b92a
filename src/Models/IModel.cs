/*
 * Contract for models used by Presenter: save, read and delete, each driven by a view passed by
 * reference, with database access through DAL.
 */
using System.Data;
using MVPClassLib.DataAccess;
using MVPClassLib.Views;
using MVPClassLib.General;

namespace MVPClassLib.Models
{
    public interface IModel
    {
        IDataAccess DAL { get; set; }
        Message Save(ref IView SaveEntity);
        DataSet ReadValues(ref IView ReadEntity);
        Message DeleteRecord(ref IView DelEntity);

    }
}
