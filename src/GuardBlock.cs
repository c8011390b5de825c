/*
 * Plays a guard effect. Start hides it, Pop(true) shows it at full life with no decay, and
 * Pop(false) starts decay at 0.4 per fixed step. While alive, each step widens the sprites in x by
 * 10 up to a limit and sets all four alphas to Life / 10. When Life reaches zero, the widths reset
 * to 1 and the object hides.
 */
using UnityEngine;

/// <summary>
/// GuardBlock.
/// </summary>
public class GuardBlock : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
	public tk2dSprite sprite1;
	public tk2dSprite sprite2;
	public tk2dSprite sprite3;
	public tk2dSprite sprite4;
	public float      LifeSpeed;
	
    //===================================================================
    // Private Accessor
    //===================================================================
	private float Life = 10;
	
    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
	{
		this.gameObject.SetActive( false );
	}
	
	private void FixedUpdate()
	{

		// Once Life is zero or below, steps do nothing until Pop(true) resets it.
		if( Life <= 0 )
		{
			return;
		}
		
		float     value  = 10;
		Vector3 scale1 = sprite1.transform.localScale;
		Vector3 scale2 = sprite2.transform.localScale;
		
		Life -= LifeSpeed;
		
		// The check comes before adding, so widths can pass the limits: x at 78 passes and becomes
		// 88, and x can reach 90 here or 58 below.
		if( scale1.x <= 80 )
		{
			scale1.x += value;
			sprite1.transform.localScale = scale1;
			sprite2.transform.localScale = scale1; 
		}
		
		if( scale2.x <= 48 )
		{
			scale2.x += value;
			sprite3.transform.localScale = scale2;
			sprite4.transform.localScale = scale2; 
		}
		
		sprite1.color = new Color( 1.0f , 1.0f , 1.0f , Life / 10 );
		sprite2.color = new Color( 1.0f , 1.0f , 1.0f , Life / 10 );
		sprite3.color = new Color( 1.0f , 1.0f , 1.0f , Life / 10 );
		sprite4.color = new Color( 1.0f , 1.0f , 1.0f , Life / 10 );
		
		// Decaying by 0.4 from 10 reaches zero in about 25 steps.
		if( Life <= 0 )
		{
			scale1.x     = 1;
			scale2.x     = 1;
			sprite1.transform.localScale = scale1;
			sprite2.transform.localScale = scale1; 
			sprite3.transform.localScale = scale2;
			sprite4.transform.localScale = scale2; 
			
			this.gameObject.SetActive( false );
		}
	}
	
    //===================================================================
    // Public Function
    //===================================================================
	public void Pop( bool flg )
	{
		// While TouchAndMouse.flg_space is false, Pop does nothing at all, including hiding.
		if( !TouchAndMouse.flg_space )
		{
			return;
		}
		
		if( flg )
		{
			Life = 10;
			// With LifeSpeed at 0, the effect stays at full alpha until Pop(false).
			LifeSpeed = 0;
			this.gameObject.SetActive( true );
		}
		else
		{
			LifeSpeed = 0.4f;
		}
	}
}
