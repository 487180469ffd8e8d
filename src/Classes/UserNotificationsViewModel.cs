/*
 * Carries one notification record: its message, its creation time as a DateTime and as the
 * CreatedShamsi string, and nullable received and clicked flags.
 */
using System;

namespace Alridor.Classes
{
    public class UserNotificationsViewModel
    {
        public string Message { get; set; }

        public DateTime Created { get; set; }

        public string CreatedShamsi { get; set; }

        public long NotificationSendRequestUserListId { get; set; }

        public string UserName { get; set; }

        public bool? Received { get; set; }

        public bool? Clicked { get; set; }
    }
}
