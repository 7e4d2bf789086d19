// Stand-in of Mono.Android's Android.Content.Res: ColorStateList, the colours a view takes in its states.
namespace Android.Content.Res
{
    /// <summary>Colours by view state (state sets as attribute ids, negative for "not"); the default is the one for the empty state set, else the first.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            DefaultColor = colors.Length == 0 ? 0 : colors[0];
            for (int i = 0; i < states.Length; i++)
            {
                if (states[i].Length == 0)
                {
                    DefaultColor = colors[i];
                    break;
                }
            }
        }

        public int DefaultColor { get; }
    }
}
