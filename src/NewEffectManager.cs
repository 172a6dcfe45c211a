using UnityEngine;

/// <summary>
/// Badge on a button: the "NEW" mark or the notice ("!") mark, or neither.
/// </summary>
public class NewEffectManager : MonoBehaviour
{
    public GameObject newAnimation;
    public GameObject noticeAnimation;

    public void showNewAnimation()
    {
        newAnimation.SetActive(true);
        noticeAnimation.SetActive(false);
    }

    public void showNoticeAnimation()
    {
        newAnimation.SetActive(false);
        noticeAnimation.SetActive(true);
    }

    public void hideAnimation()
    {
        newAnimation.SetActive(false);
        noticeAnimation.SetActive(false);
    }
}
