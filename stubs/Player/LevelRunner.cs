// Stand-in for the game's level runner (the race), which is not among the game's scripts and is not
// written here. Part of the Game scene, it puts the level hero in it, moving forward at a constant
// speed while the game runs, and a coin role ahead of it (RoleCoinAI, whose own code drops the coins,
// leaves and opens the pack); the player's `finish win|lose` ends the level. It sets only what the
// game reads of a finished level and grants nothing: a level's rewards belong to the missing runner.
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelRunner : MonoBehaviour
{
    private Transform m_hero;

    void Start()
    {
        m_hero = ((GameObject)Instantiate(Resources.Load("modelPref/GameRole/hero_01"))).transform;
        new GameObject("coinRole").AddComponent<RoleCoinAI>().setRoleData(m_hero, 1, null, TalvenorPackType.Gold);
    }

    void FixedUpdate()
    {
        if (!Global.Instance.IsGamePause)
        {
            m_hero.Translate(0, 0, GameDefine.MOVE_SPEED * Time.fixedDeltaTime);
        }
    }

    /// <summary>
    /// Ends the running level, won or lost: records the result of a farm level (LevelType) or a ranked
    /// run (getEndlessOverScore), then loads the scene the level came from: Pool for a farm level, Main
    /// for a map level and a ranked run.
    /// </summary>
    public static void Finish(bool win)
    {
        Global global = Global.Instance;
        if (global.currentGameModelType == Global.GameModelType.GAME_LEVEL)
        {
            Singleton<PlayerInfoSystem>.GetInstance().LevelType = win ? LevelPassType.Success : LevelPassType.Faild;
        }
        else if (global.currentGameModelType == Global.GameModelType.GAME_ENDLESS)
        {
            global.getEndlessOverScore = win;
        }
        SceneManager.LoadScene(global.currentGameModelType == Global.GameModelType.GAME_LEVEL ? "Pool" : "Main");
    }
}
