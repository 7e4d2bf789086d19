// Stand-in of Mono.Android's Android.Graphics.Drawables: things a view can draw as a background; nothing is drawn here.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }

    /// <summary>Fills its bounds with one colour.</summary>
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color)
        {
        }
    }
}
