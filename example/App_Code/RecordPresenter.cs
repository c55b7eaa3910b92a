/*
 * Binds a record page to a new RecordModel and exposes the base presenter's read, save and delete.
 */
using System.Data;
using MVPClassLib.Presenters;

public class RecordPresenter : Presenter
{
    public RecordPresenter(IRecordView objView)
    {
        Init(objView, new RecordModel());
    }
    public DataSet Read()
    {
        return ReadValues();
    }
    public void Save()
    {
        DBSave();
    }
    public void Delete()
    {
        DbDelete();
    }
}
