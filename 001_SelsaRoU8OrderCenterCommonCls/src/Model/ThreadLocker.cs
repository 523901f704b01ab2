/*
 * Exposes one static object shared by every lock statement that uses it.
 */
namespace SelsaRo.U8.OrderCenter.CommonCls.Model
{
    public class ThreadLocker
    {
        public static object locker = new object();
    }
}
