/*
 * Groups the app's shared enums and fragment tag strings. MenuItem values follow the navigation
 * menu ids noted beside them; entries after exit are mostly without a noted id. Many enums start
 * at 1 or leave gaps, and their numbers are explicit. Changing a number changes what it matches
 * wherever a value is compared or cast from an int.
 */
using System;

namespace Alridor.Classes
{
    public static class Enums
    {
        /// <summary>
        /// Every value is explicit, so reordering the lines changes nothing, but renumbering an
        /// entry changes which menu position it matches.
        /// </summary>
        public enum MenuItem:int //@navigation_menu.xml{id}
        {
            home = 0, //@+id/m_home,
            purchaseService =1,//@+id/m_purchaseService,
            purchaseTraffic = 2,//@+id/m_purchaseTraffic,
            Report = 3, //@+id/m_report,
            BuildYourself = 4, //@+id/m_buildYourself,
            messageList = 5, //@+id/m_messageList,
            giftCode = 6,  //@+id/m_giftCode,
            uploadfile = 7,   //@+id/m_uploadfile,
            notification = 8, //@+id/m_notification,
            aboutus = 9, //@+id/m_aboutus,
            exit = 10, //@+id/m_exit
            purchaseEnergy = 11,
            reportFinancial = 12,
            serviceActiveReserve = 13,
            festival = 14,
            serviceUpgrade = 15,
            reviewPurchase = 16,
            adduser = 17,
            recoveryPassword = 18 //@+id/m_forget_password
        }

        public enum TypeQuotaWheelType
        {
            RadiusQuotaWheel = 1,
            SandvineQuotaWheel = 2
        }

        public enum UsageReport
        {
            LastTwoDay = 1,
            LastSevenDay = 2,
            SelectedDate = 3
        }

        public enum PaymentReport
        {
            LastPayment = 1,
            LastFivePayment = 2,
            LastTenPayment = 3
        }

        /// <summary>
        /// Personal types use 1 to 3 and legal types 10 to 13, which keeps the two groups apart.
        /// NotDefined is 0, the default for an unset field.
        /// </summary>
        public enum UploadImageType
        {
            //Customer Personal
            NotDefined = 0,
            PersonIdCard = 1,
            PersonSign = 2,
            PersonOther = 3,
            //legal
            LegalOfficialCopy = 10, //Office License
            LegalAgentLetter = 11, //Nama
            LegalAgentIdCard = 12,
            LegalOther = 13
        }

        public enum SectionName
        {
            PurchaseService = 0,
            PurchaseTraffic = 1,
            MessageList = 2,
            GiftCode = 3,
            NotificationList = 4,
            UsageReport = 5,
            PaymentReport = 6,
            UploadFile = 7
        }

        /// <summary>
        /// Values rise with the conditions described below, from no contract to active; Active is
        /// the state its comment calls HasTraffic.
        /// </summary>
        public enum TypeUserStateStatus
        {
            //Show NoContract when the user:
            //  1- has no active contract at all 
            //  2- has no static IP (massage for user to set via Radius/pppoe) and
            //  martial status <> 3
            NoContract = 1,
            //Show NoTraffic when the user:
            //  1- has a static IP 
            //  2- has no ip Pool assigned and
            //  3- matrial status = 3,4
            NoTraffic = 2,

            //Show HasFinishedBolton when the user:
            //  1- has a static IP
            //  2- has ip Pool assigned
            //  3- but ip pool online_effect_date <> null (already started)
            //  4- but ip pool amount_transfertedTotal >= total_data_quota and
            //  5- martial status = 3,4
            HasFinishedBolton = 3,

            //Show HasTraffic when the user:
            //  1- has a static IP
            //  2- has ip Pool assigned
            //  3- but ip pool online_effect_date <> null (already started)
            //  4- but ip pool amount_transfertedTotal < total_data_quota assigned and
            //  5- martial status = 3,4
            Active = 4
        }

        /// <summary>
        /// Important is 10, set apart from the data kinds 1 to 5.
        /// </summary>
        public enum SpecificationDataType
        {
            Int = 1,
            String = 2,
            Boolean = 3,
            Link = 4,
            Popup = 5,
            Important = 10
        }

        /// <summary>
        /// Constant strings used as fragment tags. A fragment looked up by tag must use the same
        /// constant it was added with, so renaming a value breaks lookups of fragments tagged with
        /// the old string.
        /// </summary>
        public static class FragmentTagName
        {
            public const string UserDashboard = "UserDashboard";
            public const string PurchaseServiceCategory = "PurchaseServiceCategory";
            public const string PurchaseServiceInvoice = "PurchaseServiceInvoice";
            public const string PurchaseTrafficProduct = "PurchaseTrafficProduct";
            public const string report = "report";
            public const string QuotaWheelUsage = "QuotaWheelUsage";
            public const string messageList = "messageList";
            public const string gift = "gift";
            public const string notificationList = "notificationList";
            public const string about = "about";
            public const string paymentMethod = "paymentMethod";
            public const string PaymentProviderSelect = "PaymentProviderSelect";
            public const string PurchaseServiceSubCategory = "PurchaseServiceSubCategory";
            public const string PurchaseServiceProduct = "PurchaseServiceProduct";
            public const string PurchaseTrafficInvoice = "PurchaseTrafficInvoice";
            public const string ServiceExtension = "ServiceExtension";
            public const string SelectService = "SelectService";
            public const string SelectBolton = "SelectBolton";
            public const string ReviewPurchase = "ReviewPurchase";
            public const string ReceiptReport = "ReceiptReport";
            public const string DataUsage = "DataUsage";
            public const string UploadFile = "UploadFile";
            public const string TakePicture = "TakePicture";
            public const string FestivalFragment = "FestivalFragment";
            public const string FestivalChildFragment1 = "FestivalChildFragment1";
            public const string FestivalChildFragment2 = "FestivalChildFragment2";
            public const string FestivalChildFragment3 = "FestivalChildFragment3";
            public const string FestivalChildFragment4 = "FestivalChildFragment4";
            public const string AddUser = "AddUser";
            public const string RecoveryPasswordFragment = "RecoveryPasswordFragment";
        }
    }
}
