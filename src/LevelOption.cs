/*
 * Holds public per-level settings (version, name, width, height and map dimensions), with empty
 * Start and Update methods.
 */
using UnityEngine;

public class LevelOption: MonoBehaviour
{
	#region 变量
	public float version = 0;
	public string levelName = string.Empty;
	public float width = 1;
	public float height = 1;
	public int mapHeight = 10;
	public int mapWidth = 100;
	#endregion
	#region 初始化
	void Start ()
	{
		
	}
	#endregion
	#region 事件
	void Update ()
	{
	
	}
	#endregion
	#region 方法
	#endregion
}
