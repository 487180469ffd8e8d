#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Menu {
			
			// aapt resource value: 0x7f110000
			public const int main = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int nav_menu = 2131820545;
			
			// aapt resource value: 0x7f110f00
			public const int navigation_menu = 2131824384;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}

#pragma warning restore 1591
