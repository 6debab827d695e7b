/*
 * Scrolls this object along local z on each unpaused physics step, at base speed times the global
 * multiplier.
 */
using UnityEngine;

public class WaterMove : MonoBehaviour
{

		private float moveSpeed;

		void Start ()
		{
				moveSpeed = GameDefine.MOVE_SPEED;
		}
	
		void FixedUpdate ()
		{
				if (!Global.Instance.IsGamePause) {
						transform.Translate (0, 0, moveSpeed * Global.Instance.AddSpeed.getTotalAddSpeed () * Time.fixedDeltaTime);
				}
		}

}
