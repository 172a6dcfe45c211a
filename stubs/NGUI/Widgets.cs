// Stand-ins for NGUI's widgets: plain fields, no drawing. The host's "screen" command prints the
// active labels' text and sprites' names instead.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
    public Color effectColor = Color.black;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1f;
    public bool isGray;

    /// <summary>Shows the sprite in grey (the game's patch to NGUI).</summary>
    public void GrayScale(bool isGray)
    {
        this.isGray = isGray;
    }
}

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

public class UICamera : MonoBehaviour
{
    public bool useTouch = true;
}
