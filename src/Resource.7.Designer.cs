// Resource constants that only Home's own code and resources need (Home owner's piece).
namespace Alridor
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int m_home = 2131562240;
            public const int m_purchaseService = 2131562241;
            public const int m_purchaseTraffic = 2131562242;
            public const int m_report = 2131562243;
            public const int m_buildYourself = 2131562244;
            public const int m_messageList = 2131562245;
            public const int m_giftCode = 2131562246;
            public const int m_uploadfile = 2131562247;
            public const int m_notification = 2131562248;
            public const int m_aboutus = 2131562249;
            public const int m_exit = 2131562250;
            public const int m_purchaseEnergy = 2131562251;
            public const int m_reportFinancial = 2131562252;
            public const int m_serviceActiveReserve = 2131562253;
            public const int m_festival = 2131562254;
            public const int m_serviceUpgrade = 2131562255;
            public const int m_reviewPurchase = 2131562256;
            public const int m_adduser = 2131562257;
            public const int m_forget_password = 2131562258;
        }

        public partial class Menu
        {
            public const int navigation_menu = 2131824384;
        }

        public partial class String
        {
            public const int HomeExitMessage = 2131300096;
        }
    }
}
