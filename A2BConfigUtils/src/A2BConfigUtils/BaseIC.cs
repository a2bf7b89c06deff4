/*
 * Declares an empty public class whose only constructor takes no arguments and does nothing.
 */
namespace A2BConfigUtils
{
    public class BaseIC
    {
        public BaseIC()
        {
        }
    }
}
