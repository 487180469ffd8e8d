namespace Alridor.Classes
{
    /// <summary>
    /// One account message of the message list; the body stays null until the message is read.
    /// </summary>
    public class MessageListItem
    {
        public int messageId;
        public string messageTitle;
        public string messageDate;
        public string messageBody;
        public bool isRead;
        public int imageRead;
    }
}
