/*
 * Contract for entry views: key and user ids, validation, result message and field reset.
 */
using MVPClassLib.General;

namespace MVPClassLib.Views
{
    public interface IView
    {
        int KeyId { get; }
        int UserId { get; set; }
        bool validateUI();
        Message errorMessage { get; set; }
        void ClearVariables();
    }
}
