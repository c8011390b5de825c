/*
 * Keeps a gauge value in Point and PointSub and draws it every fixed step as the x scale of two
 * sprites: gauge at Point and gauge_sub at PointSub minus the pending cost. PlusPoint adds to
 * Point, clamps it between 0 and MaxPoint, and copies it to PointSub. CheckPoint and CheckGauge
 * report what would be left after spending and change nothing.
 */
using UnityEngine;

/// <summary>
/// LineGauge.
/// </summary>
public class LineGauge : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public tk2dSprite gauge;
    public tk2dSprite gauge_sub;
    
    //===================================================================
    // Private Accessor
    //===================================================================
    private float CostPoint;
    private float MaxPoint = 1.0f;
    private float heal_time;

    //===================================================================
    // Public Accessor
    //===================================================================
	public float Point    = 1.0f;
	public float PointSub = 1.0f;
    
    //===================================================================
    // Private Accessor
    //===================================================================
    private Vector3 BasePosition = Vector3.zero;
	private Vector3 Position     = Vector3.zero;
	
    //===================================================================
    // Game Event Function
    //===================================================================
	private void Start()
	{
		BasePosition = Position = this.gameObject.transform.position;
	}
	
	private void FixedUpdate()
	{
		gauge.gameObject.transform.localScale = new Vector3( Point , 1 , 1 );
		// For example, PointSub 0.8 with a cost of 0.3 draws gauge_sub at 0.5, which previews the
		// gauge after the cost is paid.
		gauge_sub.gameObject.transform.localScale = new Vector3( PointSub - CostPoint , 1 , 1 );
	}
	
    //===================================================================
    // Public Function
    //===================================================================
	public void SetCostPoint( float point )
	{
		// The cost stays until it is set again; SetCostPoint(0) clears the preview.
		CostPoint = point;
	}
	
	public float CheckPoint( float point )
	{
	    // A negative result means the cost is larger than what is left.
	    return PointSub - point;
	}
	
	public float CheckGauge( float point )
	{
	    return Point - point;
	}

	public float PlusPoint( float plus_point )
	{
		float Over = 0.0f;
		
		Point += plus_point;

		if( Point > MaxPoint )
		{
			Point = MaxPoint;
		}
		
		if( Point < 0 )
		{
		    // Over returns the shortfall as a negative number: Point 0.2 plus -0.5 returns -0.3
		    // and leaves Point at 0. Otherwise 0 is returned, even when the top clamp cuts off the
		    // excess.
		    Over = Point;
			Point = 0.0f;
		}
		
		// This resets PointSub to Point, so any separate value in PointSub is overwritten.
		PointSub = Point;
		
		return Over;
	}
}
