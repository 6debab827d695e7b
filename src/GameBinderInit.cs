/*
 * A singleton that registers every FairyGUI package binder before UI is built. The shared modules
 * are registered first, then the screen packages. After the binders, RegisterFont maps two loaded
 * fonts to one alias name.
 */
using UnityEngine;

public  class GameBinderInit :Singleton<GameBinderInit>{
	public GameBinderInit(){}
	public void BindAll(){
        //通用模块
        Talvenor.Cover.CoverBinder.BindAll();
        Talvenor.Box.BoxBinder.BindAll();
        Talvenor.FishBox.FishBoxBinder.BindAll();
        Talvenor.Prompt.PromptBinder.BindAll();

        //具体界面
        Talvenor.Main.MainBinder.BindAll();
        Talvenor.Shop.ShopBinder.BindAll();
        Talvenor.Denglu.DengluBinder.BindAll();
        Talvenor.Arengzhe.ArengzheBinder.BindAll();
        Talvenor.CG.CGBinder.BindAll();

        Talvenor.Z_Jiaoxue.Z_JiaoxueBinder.BindAll();
        Talvenor.Z_phb.Z_phbBinder.BindAll();
        Talvenor.Z_VS.Z_VSBinder.BindAll();
        Talvenor.Z_Zhifu.Z_ZhifuBinder.BindAll();
        
        RegisterFont();

    }
    public void RegisterFont()
    {
       
        // Both calls register under the same alias, so text that asks for that name gets one of
        // these loaded fonts.
        FairyGUI.FontManager.RegisterFont(FairyGUI.FontManager.GetFont("FZHT"), "华康圆体W5(P)");
        FairyGUI.FontManager.RegisterFont(FairyGUI.FontManager.GetFont("华康圆体W5_0"), "华康圆体W5(P)");      

    }

}
