/*
 * Colors the TextMesh on this object once at Start. It uses normal_color (white by default) when
 * Define.DEFINE_WHITE_MODE_FLG is false and white_color (black by default) when it is true.
 */
using UnityEngine;

/// <summary>
/// White mode text color.
/// </summary>
public class WhiteModeTextColor : MonoBehaviour
{
    //===================================================================
    // Public Accessor
    //===================================================================
    public Color normal_color = new Color(1, 1, 1, 1);
    public Color white_color  = new Color(0, 0, 0, 1);

    //===================================================================
    // Private Accessor
    //===================================================================
    private TextMesh text_mesh;

    //===================================================================
    // Game Event Function
    //===================================================================
    private void Start()
    {
        // The flag is read only here, so changing it later does not recolor text that has already
        // started; the change only affects objects that start afterward.
        text_mesh = this.gameObject.GetComponent<TextMesh>();

        if (!Define.DEFINE_WHITE_MODE_FLG)
        {
            // Setting the color through renderer.material gives this object its own material
            // instance, so other TextMeshes that share the material are not affected.
            text_mesh.renderer.material.color = normal_color;
        }
        else
        {
            text_mesh.renderer.material.color = white_color;
        }
    }

    //! フレーム更新関数
    void Update()
    {
    }
}
