namespace Alridor.Activities
{
    public class DeleteUserFromListParams
    {
        /// <summary>
        /// Serialized under this exact lowercase name, so renaming changes the request's JSON key.
        /// </summary>
        public string loginName { get; set; }
    }
}
