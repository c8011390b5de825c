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
	private int m;
	private int n;
	

    //===================================================================
    // Game Event Function
    //===================================================================
	void Start ()
    {

        // m chooses one sprite: 1 for High, 2 for Grea, 3 for Exce. n is the number that gets
        // shown.
        m = 1;
        n = 5;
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
	    // Only one of the three sprites is active at a time, and any other value of m hides all
	    // three.
	    if( m == 1 )
	    {
	        High.gameObject.SetActive( true );
	    }
	    else
	    {
	        High.gameObject.SetActive( false );
	    }
	    
	    if( m == 2 )
	    {
	        Grea.gameObject.SetActive( true );
	    }
	    else
	    {
	        Grea.gameObject.SetActive( false );
	    }
	    
	    if( m == 3 )
	    {
	        Exce.gameObject.SetActive( true );
	    }
	    else
	    {
	        Exce.gameObject.SetActive( false );
	    }
	    
	    Number.text = n.ToString();
	    // A tk2dTextMesh needs Commit after its text is set, or the new text is not shown.
	    Number.Commit();
	}
	
	/// <summary>
	/// The BT methods are never called in this file; with m = 1 to 3 they set the sprite and number
	/// and then refresh the display.
	/// </summary>
	void BT01 ()    {   m = 1; n = 5;    change ();  }
	void BT02 ()    {   m = 1; n = 10;    change ();  }
	void BT03 ()    {   m = 1; n = 15;    change ();  }
	void BT04 ()    {   m = 1; n = 20;    change ();  }
	void BT05 ()    {   m = 1; n = 40;    change ();  }
	void BT06 ()    {   m = 1; n = 60;    change ();  }
	void BT07 ()    {   m = 1; n = 80;    change ();  }
	void BT08 ()    {   m = 1; n = 100;    change ();  }
	void BT09 ()    {   m = 1; n = 125;    change ();  }
	void BT10 ()    {   m = 1; n = 150;    change ();  }
	void BT11 ()    {   m = 1; n = 175;    change ();  }
	void BT12 ()    {   m = 1; n = 200;    change ();  }
	
	void BT13 ()    {   m = 2; n = 5;    change ();  }
	void BT14 ()    {   m = 2; n = 10;    change ();  }
	void BT15 ()    {   m = 2; n = 25;    change ();  }
	void BT16 ()    {   m = 2; n = 50;    change ();  }
	
	void BT17 ()    {   m = 3; n = 5;    change ();  }
	void BT18 ()    {   m = 3; n = 10;    change ();  }
	void BT19 ()    {   m = 3; n = 25;    change ();  }
	void BT20 ()    {   m = 3; n = 50;    change ();  }



}
