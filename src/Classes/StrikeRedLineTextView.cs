/*
 * A TextView that draws a red horizontal line after the normal text drawing, so the line lies over
 * the text. All three constructors run the same init, which builds the single Paint reused on
 * every draw.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Alridor.Classes
{
    public class StrikeRedLineTextView : TextView
    {
        private Paint paint;

        public StrikeRedLineTextView(Context context) : base(context)
        {
            init(context);
        }

        public StrikeRedLineTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(context);
        }

        public StrikeRedLineTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init(context);
        }

        private void init(Context context)
        {
            paint = new Paint();
            paint.Color = new Color(200, 40, 40);
            paint.StrokeWidth = 3f;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Spans the canvas width less 4 pixels each side at half its height; a 100 by 40
            // canvas gets a line from (4,20) to (96,20).
            canvas.DrawLine(4, canvas.Height / 2, canvas.Width - 4, canvas.Height / 2, paint);
        }
    }
}
