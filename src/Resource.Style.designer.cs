#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Style {
			
			// aapt resource value: 0x7f0e0000
			public const int AlertDialogCustom = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int AlertDialogTheme = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int AppTheme_NoActionBar_RtL = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int CustomStyle_AlertDialog = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int DialogRtl = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int MyDialogTheme = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int Theme_Custom_NoActionBar_AlertDialogTheme = 2131623942;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
	}
}

#pragma warning restore 1591
