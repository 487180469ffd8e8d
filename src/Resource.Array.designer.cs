#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Array {
			
			// aapt resource value: 0x7f070000
			public const int service_filter_month = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int service_filter_speed = 2131165185;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
	}
}

#pragma warning restore 1591
