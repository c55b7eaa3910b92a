/*
 * Contract that lets pages set the header text on their master page.
 */
namespace MVPClassLib.General
{
    public interface IMasterPage
    {
        void SetHeader(string strHeaderText);
    }
}
