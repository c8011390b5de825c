using UnityEngine;

/// <summary>
/// Emblem_e.
/// </summary>
public class Emblem_e : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public tk2dSprite High;
    public tk2dSprite Exce;
    public tk2dSprite Grea;
    
    public tk2dTextMesh Number;
    
    //===================================================================
    // Private Accessor
    //===================================================================
	private int category;
	private int goal;
	

    //===================================================================
    // Game Event Function
    //===================================================================
	void Start ()
    {

        // category chooses one sprite: 1 for High, 2 for Grea, 3 for Exce. goal is the number that
        // gets shown.
        category = 1;
        goal = 5;
        Number.Commit();

    }
	
	void Update ()
    {

	
	}
	
    //===================================================================
    // Private Function
    //===================================================================
	void change ()
	{
	    // Only one of the three sprites is active at a time, and any other value of category hides
	    // all three.
	    if( category == 1 )
	    {
	        High.gameObject.SetActive( true );
	    }
	    else
	    {
	        High.gameObject.SetActive( false );
	    }
	    
	    if( category == 2 )
	    {
	        Grea.gameObject.SetActive( true );
	    }
	    else
	    {
	        Grea.gameObject.SetActive( false );
	    }
	    
	    if( category == 3 )
	    {
	        Exce.gameObject.SetActive( true );
	    }
	    else
	    {
	        Exce.gameObject.SetActive( false );
	    }
	    
	    Number.text = goal.ToString();
	    // A tk2dTextMesh needs Commit after its text is set, or the new text is not shown.
	    Number.Commit();
	}
	
	/// <summary>
	/// The BT methods are never called in this file; with category = 1 to 3 they set the sprite and
	/// number and then refresh the display.
	/// </summary>
	void BT01 ()    {   category = 1; goal = 5;    change ();  }
	void BT02 ()    {   category = 1; goal = 10;    change ();  }
	void BT03 ()    {   category = 1; goal = 15;    change ();  }
	void BT04 ()    {   category = 1; goal = 20;    change ();  }
	void BT05 ()    {   category = 1; goal = 40;    change ();  }
	void BT06 ()    {   category = 1; goal = 60;    change ();  }
	void BT07 ()    {   category = 1; goal = 80;    change ();  }
	void BT08 ()    {   category = 1; goal = 100;    change ();  }
	void BT09 ()    {   category = 1; goal = 125;    change ();  }
	void BT10 ()    {   category = 1; goal = 150;    change ();  }
	void BT11 ()    {   category = 1; goal = 175;    change ();  }
	void BT12 ()    {   category = 1; goal = 200;    change ();  }
	
	void BT13 ()    {   category = 2; goal = 5;    change ();  }
	void BT14 ()    {   category = 2; goal = 10;    change ();  }
	void BT15 ()    {   category = 2; goal = 25;    change ();  }
	void BT16 ()    {   category = 2; goal = 50;    change ();  }
	
	void BT17 ()    {   category = 3; goal = 5;    change ();  }
	void BT18 ()    {   category = 3; goal = 10;    change ();  }
	void BT19 ()    {   category = 3; goal = 25;    change ();  }
	void BT20 ()    {   category = 3; goal = 50;    change ();  }



}
