/*
 * Cycles through twelve sprites one at a time, with a fade-out between them. ChangeBackground
 * moves now forward and stores the previous index in last. Each Update activates the sprite for
 * now and makes it opaque. It then lowers the alpha of the sprite for last by 0.01 and deactivates
 * that sprite once the alpha reaches 0. Indices 1 to 12 map in order to BackGround00, 01, 02, 10
 * and so on through 32. The wrap from 12 back to 1 is handled in its own block at the end of
 * Update.
 */
using UnityEngine;

public class BackGround2 : MonoBehaviour {
	public tk2dSprite BackGround00;
	public tk2dSprite BackGround01;
	public tk2dSprite BackGround02;
	public tk2dSprite BackGround10;
	public tk2dSprite BackGround11;
	public tk2dSprite BackGround12;
	public tk2dSprite BackGround20;
	public tk2dSprite BackGround21;
	public tk2dSprite BackGround22;
	public tk2dSprite BackGround30;
	public tk2dSprite BackGround31;
	public tk2dSprite BackGround32;
	/// <summary>
	/// last is the index being faded out and now is the index being shown, both in 1 to 12. last
	/// stays 0 until the first ChangeBackground call, so no fade runs before then.
	/// </summary>
	public int last;
	public int now;
	tk2dSprite Last;
	tk2dSprite Now;

	/// <summary>
	/// Only BackGround00 starts opaque and the rest start at alpha 0. Because BackGround32 starts
	/// at 0, the wrap check at the end of Update also holds on the first frames.
	/// </summary>
	void Start ()
	{
		now = 1;
		BackGround00.color = new Color(1,1,1,1);
		BackGround01.color = new Color(1,1,1,0);
		BackGround02.color = new Color(1,1,1,0);
		BackGround10.color = new Color(1,1,1,0);
		BackGround11.color = new Color(1,1,1,0);
		BackGround12.color = new Color(1,1,1,0);
		BackGround20.color = new Color(1,1,1,0);
		BackGround21.color = new Color(1,1,1,0);
		BackGround22.color = new Color(1,1,1,0);
		BackGround30.color = new Color(1,1,1,0);
		BackGround31.color = new Color(1,1,1,0);
		BackGround32.color = new Color(1,1,1,0);

	}

	/// <summary>
	/// Runs once per frame, so fade speed depends on frame rate: at 0.01 alpha per frame, a sprite
	/// takes about 100 frames to go from 1 to 0.
	/// </summary>
	void Update()
	{
		if(now == 1)
		{
		}

		if(now == 2)
		{
			BackGround01.gameObject.SetActive(true);
			BackGround01.color = new Color(1,1,1,1);
		}

		if(now == 3)
		{
			BackGround02.gameObject.SetActive(true);
			BackGround02.color = new Color(1,1,1,1);
		}

		if(now == 4)
		{
			BackGround10.gameObject.SetActive(true);
			BackGround10.color = new Color(1,1,1,1);
		}

		if(now == 5)
		{
			BackGround11.gameObject.SetActive(true);
			BackGround11.color = new Color(1,1,1,1);
		}

		if(now == 6)
		{
			BackGround12.gameObject.SetActive(true);
			BackGround12.color = new Color(1,1,1,1);
		}
		if(now == 7)
		{
			BackGround20.gameObject.SetActive(true);
			BackGround20.color = new Color(1,1,1,1);
		}
		if(now == 8)
		{
			BackGround21.gameObject.SetActive(true);
			BackGround21.color = new Color(1,1,1,1);
		}

		if(now == 9)
		{
			BackGround22.gameObject.SetActive(true);
			BackGround22.color = new Color(1,1,1,1);
		}

		if(now == 10)
		{
			BackGround30.gameObject.SetActive(true);
			BackGround30.color = new Color(1,1,1,1);
		}

		if(now == 11)
		{
			BackGround31.gameObject.SetActive(true);
			BackGround31.color = new Color(1,1,1,1);
		}

		if(now == 12)
		{
			BackGround32.gameObject.SetActive(true);
			BackGround32.color = new Color(1,1,1,1);
		}


		//以下フェードインアウト処理------------------------------------------------------

		if(last == 1)
		{
			if(BackGround00.color.a > 0)
			{
				// While BackGround00 fades, the next sprite is held opaque here as well as in the
				// now == 2 block.
				BackGround01.color = new Color(1,1,1,1);
				// Only alpha drops, because Color subtraction works per component and the RGB
				// parts subtract 0.
				BackGround00.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 1)
			{
				if(BackGround00.color.a <= 0)
				{
					// A fade only advances while last names this sprite. If ChangeBackground is
					// called again before this point, the sprite stays active at whatever partial
					// alpha it had reached.
					BackGround00.gameObject.SetActive(false);
				}
			}

		}

		if(last == 2)
		{
			if(BackGround01.color.a > 0)
			{
				BackGround01.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 2)
			{
				if(BackGround01.color.a <= 0)
				{
					BackGround01.gameObject.SetActive(false);
				}
			}
		}

		if(last == 3)
		{
			if(BackGround02.color.a > 0)
			{
				BackGround02.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 3)
			{
				if(BackGround02.color.a <= 0)
				{
					BackGround02.gameObject.SetActive(false);
				}
			}
		}

		if(last == 4)
		{

			if(BackGround10.color.a > 0)
			{
				BackGround10.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 4)
			{
				if(BackGround10.color.a <= 0)
				{
					BackGround10.gameObject.SetActive(false);
				}
			}
		}

		if(last == 5)
		{
			if(BackGround11.color.a > 0)
			{
				BackGround11.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 5)
			{
				if(BackGround11.color.a <= 0)
				{
					BackGround11.gameObject.SetActive(false);
				}
			}
		}

		if(last == 6)
		{
			if(BackGround12.color.a > 0)
			{
				BackGround12.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 6)
			{
				if(BackGround12.color.a <= 0)
				{
					BackGround12.gameObject.SetActive(false);
				}
			}
		}

		if(last == 7)
		{
			if(BackGround20.color.a > 0)
			{
				BackGround20.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 7)
			{
				if(BackGround20.color.a <= 0)
				{
					BackGround20.gameObject.SetActive(false);
				}
			}
		}

		if(last == 8)
		{
			if(BackGround21.color.a > 0)
			{
				BackGround21.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 8)
			{
				if(BackGround21.color.a <= 0)
				{
					BackGround21.gameObject.SetActive(false);
				}
			}
		}

		if(last == 9)
		{
			if(BackGround22.color.a > 0)
			{
				BackGround22.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 9)
			{
				if(BackGround22.color.a <= 0)
				{
					BackGround22.gameObject.SetActive(false);
				}
			}
		}

		if(last == 10)
		{
			if(BackGround30.color.a > 0)
			{
				BackGround30.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 10)
			{
				if(BackGround30.color.a <= 0)
				{
					BackGround30.gameObject.SetActive(false);
				}
			}
		}

		if(last == 11)
		{
			if(BackGround31.color.a > 0)
			{
				BackGround31.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 11)
			{
				if(BackGround31.color.a <= 0)
				{
					BackGround31.gameObject.SetActive(false);
				}
			}
		}

		if(last == 12)
		{
			if(BackGround32.color.a > 0)
			{
				BackGround32.color -= new Color(0,0,0,0.01f);
			}
			else if(last == 12)
			{
				if(BackGround32.color.a <= 0)
				{
					BackGround32.gameObject.SetActive(false);
				}
			}
		}

		// BackGround00 was deactivated at the end of its own first fade. After a wrap to 1 it is
		// reactivated only once BackGround32 has reached alpha 0.
		if(now == 1)
		{
			if(BackGround32.color.a <= 0)
			{
				BackGround00.gameObject.SetActive(true);
				BackGround00.color = new Color(1,1,1,1);
			}
		}
	}



	/// <summary>
	/// Example: with now at 12, the call sets last to 12 and now to 13, which wraps to 1.
	/// BackGround32 then fades and BackGround00 returns after it. Each call advances exactly one
	/// step.
	/// </summary>
	public void ChangeBackground()
	{
		last = now;
		now++;

		if(now > 12)
		{
			now = 1;
		}
	}
}
