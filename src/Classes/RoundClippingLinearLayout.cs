/*
 * LinearLayout that clips itself and all of its children to a rounded rectangle, with the corner
 * radius taken from the button_corner_radius dimension. The rectangle is rebuilt whenever the size
 * changes, and the clip is applied in DispatchDraw before the children draw.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Runtime;
using MediaPlayer = Android.Media.MediaPlayer;
using Android.Views;

namespace Alridor.Classes
{
	public class RoundClippingLinearLayout : LinearLayout
	{
		private RectF rect;

		private int cornerRadius = 10;

		Context _context;

		public RoundClippingLinearLayout(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			_context = context;
			onInit();
		}

		public RoundClippingLinearLayout(Context context)
			: base(context)
		{
			_context = context;
			onInit();
		}
		protected void onInit()
		{
			// GetDimension returns pixels as a float and the cast drops the fraction. This value
			// replaces the field's starting value of 10.
			cornerRadius = (int)this._context.Resources.GetDimension(Resource.Dimension.button_corner_radius);

			SetWillNotDraw(false);
			// Uses a software layer because Canvas.ClipPath with a path is not supported under
			// hardware acceleration on older Android versions. Turning off willNotDraw keeps the
			// layout in the draw pass.
			SetLayerType(LayerType.Software, null);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);

			if (w != oldw || h != oldh)
			{
				rect = new RectF(0.0f, 0.0f, w, h);
			}
		}

		protected override void DispatchDraw(Canvas canvas)
		{
			//Set up the anti-alias
			canvas.DrawFilter = new PaintFlagsDrawFilter(PaintFlags.AntiAlias, PaintFlags.AntiAlias);

			//Clip the drawing area to a rectangle with rounded corners
			Path path = new Path();
			// rect is only set in OnSizeChanged, which runs once the view has a size and before it
			// is drawn.
			path.AddRoundRect(rect, cornerRadius, cornerRadius, Path.Direction.Cw);
			canvas.ClipPath(path);

			//Then when DispatchDraw is called, the layout and all children are drawn
			base.DispatchDraw(canvas);
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
		}
	}
}
