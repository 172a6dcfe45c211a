using UnityEngine;

/// <summary>
/// Short notice in the shop after the favourite button: added, removed, or the list is full. It
/// hides itself once showTime has passed.
/// </summary>
public class FavoritePopupManager : MonoBehaviour
{
    public enum FAVORITE_POPUP_TYPE
    {
        FULL,
        ADD,
        REMOVE,
    };

    public GameObject fullNotice;
    public GameObject addNotice;
    public GameObject removeNotice;

    public float showTime = 1.5f;

    private float _nowTime;

    public void initFavoritePopup(FAVORITE_POPUP_TYPE type)
    {
        fullNotice.SetActive(type == FAVORITE_POPUP_TYPE.FULL);
        addNotice.SetActive(type == FAVORITE_POPUP_TYPE.ADD);
        removeNotice.SetActive(type == FAVORITE_POPUP_TYPE.REMOVE);

        // A second tap while a notice is showing restarts the time with the new notice.
        _nowTime = 0f;
        gameObject.SetActive(true);
    }

    void Update()
    {
        _nowTime += Time.deltaTime;

        if (_nowTime >= showTime)
        {
            gameObject.SetActive(false);
        }
    }
}
