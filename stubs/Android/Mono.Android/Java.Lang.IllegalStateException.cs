// Stand-in of Mono.Android's Java.Lang: the exception a call made in the wrong state throws.
namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string detailMessage) : base(detailMessage)
        {
        }
    }
}
