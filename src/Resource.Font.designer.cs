#pragma warning disable 1591

namespace Alridor {
    
    
    public partial class Resource {
        
        public partial class Font {
            
            public const int FontLicense = 2130968576;
            
            public const int IRANSansMobile = 2130968577;
            
            public const int IRANSansMobile_Bold = 2130968578;
            
            public const int IRANSansMobile_Light = 2130968579;
            
            public const int IRANSans = 2130968580;
            
            public const int IRANSansBold = 2130968581;
            
            public const int IRANSansLight = 2130968582;
            
            static Font() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Font() {
            }
        }
    }
}
#pragma warning restore 1591
