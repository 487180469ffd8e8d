namespace Alridor.Activities
{
    public class DeleteUserFromListParams
    {
        /// <summary>
        /// The saved account that the delete dialog removes from the list.
        /// </summary>
        public string loginName { get; set; }
    }
}
