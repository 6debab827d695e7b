namespace Talvenor.Main
{
    /// <summary>
    /// Binder of the shared item-art package; it has no classes of its own to register.
    /// </summary>
    public class MainBinder
    {
        public MainBinder()
        {
        }

        public static void BindAll()
        {
        }
    }
}
