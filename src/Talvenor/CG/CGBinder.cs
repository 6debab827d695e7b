using FairyGUI;

namespace Talvenor.CG
{
    /// <summary>
    /// Registers the intro package classes with the UI factory.
    /// </summary>
    public class CGBinder
    {
        public CGBinder()
        {
        }

        /// <summary>
        /// Must run before any CG item is created.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_logo_1.URL, typeof(UI_logo_1));
        }
    }
}
