#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityDefaultDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityShortDur = 2131361794;
			
			// aapt resource value: 0x7f0a0006
			public const int app_bar_elevation_anim_duration = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int bottom_sheet_slide_duration = 2131361799;
			
			// aapt resource value: 0x7f0a0003
			public const int cancel_button_image_alpha = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int config_tooltipAnimTime = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int design_snackbar_text_max_lines = 2131361797;
			
			// aapt resource value: 0x7f0a0000
			public const int google_play_services_version = 2131361792;
			
			// aapt resource value: 0x7f0a0008
			public const int hide_password_duration = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int show_password_duration = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int status_bar_notification_info_maxnum = 2131361802;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
	}
}

#pragma warning restore 1591
