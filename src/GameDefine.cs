/// <summary>Fixed game values.</summary>
public static class GameDefine
{
    /// <summary>Base forward speed in units per second, before Global's AddSpeed.</summary>
    public const float MOVE_SPEED = 10f;

    /// <summary>Item ids of the two currencies.</summary>
    public const int DIAMOND_ID = 101;
    public const int GOLD_ID = 102;

    /// <summary>The tool clip, an item that can stand in for a fish's level-up items.</summary>
    public const int TOOL_CLIP_ID = 104;

    /// <summary>Hearts refill one per HEART_TIME seconds up to HEART_MAX.</summary>
    public const int HEART_MAX = 9;
    public const int HEART_TIME = 60;

    /// <summary>Chest timers in seconds; skipping a mission chest costs gold per second left.</summary>
    public const int MISSION_BOX_TIME = 60;
    public const int FREE_BOX_TIME = 120;
    public const int BOX_SKIP_GOLD = 2;
    public const int DIAMOND_BOX_PRICE = 20;

    /// <summary>A fish's output: this many of each output item per fish level.</summary>
    public const int FISH_OUTPUT_NUM = 10;

    /// <summary>A ranked season lasts a week.</summary>
    public const int DAN_SEASON_TIME = 7 * 24 * 3600;

    /// <summary>The player's id on the leaderboard; made-up players fill it up to RANK_ROWS.</summary>
    public const int RANK_UID = 0;
    public const int RANK_ROWS = 10;

    /// <summary>The gift that unlocks map 0 (the adventure levels from 501003 on).</summary>
    public const int MAP_GIFT_ID = 1110;
}
