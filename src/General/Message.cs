/*
 * Result record from model save and delete, holding a code, a text and a new record id.
 */
namespace MVPClassLib.General
{
    public class Message
    {
        public int messageID;
        public string message;
        public int NewId;
        public Message()
        {

        }
    }
}
