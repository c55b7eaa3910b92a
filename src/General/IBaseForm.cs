/*
 * Contract for data-entry pages: add, edit, delete, save and cancel actions that return success
 * flags, plus a login requirement and message display.
 */
namespace MVPClassLib.General
{
    public interface IBaseForm
    {
        bool RequireLogin { get; set; }
        bool AddRecords(int AddId);
        bool EditRecords(int EditId);
        bool DeleteRecords(int DeleteId);
        bool SaveRecords();
        bool CancelRecords();
        void DisplayMessageBox(string strMessage);
    }

}
