/// <summary>
/// Game-wide state of the current run: mode, level, pause and speed.
/// </summary>
public class Global : SingletonRenvilin<Global>
{
    public enum GameModelType { GAME_LEVEL, GAME_ADVENTURE, GAME_ENDLESS }

    public bool IsGamePause;
    public AddSpeedInfo AddSpeed = new AddSpeedInfo();
    public GameModelType currentGameModelType;
    public string currentLevelId;

    public int CurrentSceneId { get; set; }

    /// <summary>Whether the phone can reach the internet.</summary>
    public bool GetIsNet
    {
        get { return UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable; }
    }

    /// <summary>Whether the last endless run was won; set when that run ends.</summary>
    public bool getEndlessOverScore { get; set; }
}

/// <summary>The game speed multiplier; 1 unless something speeds the run up.</summary>
public class AddSpeedInfo
{
    public float getTotalAddSpeed()
    {
        return 1f;
    }
}
