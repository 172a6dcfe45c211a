using UnityEngine;

/// <summary>
/// "Rate us" popup; its text depends on what prompted it (a first or second best score, or the
/// daily mystery box). Closing removes it.
/// </summary>
public class ReviewPopupManager : MonoBehaviour
{
    public UISprite reviewText;

    public void initReviewPopup(GameData.ANALYTICS_REVIEW reviewType)
    {
        reviewText.spriteName = "ui_review_text_" + reviewType.ToString();
    }

    public void onSelectClose()
    {
        GameObject.Destroy(gameObject);
    }
}
