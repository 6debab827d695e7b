using FairyGUI;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Registers the prompt package classes with the UI factory.
    /// </summary>
    public class PromptBinder
    {
        public PromptBinder()
        {
        }

        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_wupin.URL, typeof(UI_wupin));
            UIObjectFactory.SetPackageItemExtension(UI_Jiangli_ban.URL, typeof(UI_Jiangli_ban));
        }
    }
}
