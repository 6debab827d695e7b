using UnityEngine;
using UnityEngine.SceneManagement;

public static class Tools
{
    private const string HuoDongKey = "HuoDongRedTime";

    /// <summary>True until the activity centre has been opened today.</summary>
    public static bool getIsHuoDongRed()
    {
        return GameTimeSystem.GetInstance().GetTime() >= long.Parse(PlayerPrefs.GetString(HuoDongKey, "0"));
    }

    /// <summary>Called by the activity centre when it opens: the red dot returns at the next daily refresh.</summary>
    public static void setHuoDongOpened()
    {
        GameTimeSystem time = GameTimeSystem.GetInstance();
        PlayerPrefs.SetString(HuoDongKey, (time.GetTime() + time.GetRefreshTime()).ToString());
    }

    /// <summary>Records the mode and level in Global and that a game was played, then loads the level scene.</summary>
    public static void roleGoinLevel(GameModelType mode, string levelId, bool a = false, int b = 0)
    {
        Global.Instance.currentGameModelType = (Global.GameModelType)mode;
        Global.Instance.currentLevelId = levelId;
        Singleton<TeachSystem>.GetInstance().FirstGame();
        SceneManager.LoadScene("Game");
    }
}
