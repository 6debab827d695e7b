using FairyGUI;

namespace Talvenor.Main
{
    /// <summary>
    /// Registers the hub's package classes with the UI factory.
    /// </summary>
    public class MainBinder
    {
        public MainBinder()
        {
        }

        /// <summary>
        /// Must run before any Main item is created.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Main_ditu.URL, typeof(UI_Main_ditu));
        }
    }
}
