using UnityEngine;

/// <summary>
/// Title badge shown with a character's name: the title text on a badge whose look and colours
/// tell normal titles from special and hidden ones.
/// </summary>
public class CharacterTitleIconManager : MonoBehaviour
{
    public static Color CHAR_TITLE_NORMAL_COLOR = new Color(1f, 1f, 1f);
    public static Color CHAR_TITLE_NORMAL_EFFECT_COLOR = new Color(0.25f, 0.25f, 0.25f);
    public static Color CHAR_TITLE_SPECIAL_COLOR = new Color(1f, 0.85f, 0.2f);
    public static Color CHAR_TITLE_SPECIAL_EFFECT_COLOR = new Color(0.45f, 0.2f, 0f);

    public UISprite titleBg;
    public UILabel titleLabel;

    /// <summary>
    /// titleKey is a title code such as "n1", "s2" or "h1" (GameData.CHAR_TITLE_*): special ("s")
    /// and hidden ("h") titles share the special look. The badge is the label's width plus
    /// offset, so offset is the room left around the text.
    /// </summary>
    public void initCharacterTitleIcon(GameData.CHAR_ID charID, string titleKey, float offset)
    {
        titleLabel.text = Singleton<LanguageMgr>.Instance.getCharacterTitle(charID, titleKey);

        if (titleKey.StartsWith("n"))
        {
            titleBg.spriteName = "ui_char_title_normal";
            titleLabel.color = CHAR_TITLE_NORMAL_COLOR;
            titleLabel.effectColor = CHAR_TITLE_NORMAL_EFFECT_COLOR;
        }
        else
        {
            titleBg.spriteName = "ui_char_title_special";
            titleLabel.color = CHAR_TITLE_SPECIAL_COLOR;
            titleLabel.effectColor = CHAR_TITLE_SPECIAL_EFFECT_COLOR;
        }

        titleBg.width = titleLabel.width + (int)offset;
    }
}
