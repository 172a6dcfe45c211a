using UnityEngine;
using System;

/// <summary>
/// Takes the share picture: after delay seconds (the share panel has settled) the picture is
/// taken, with a flash when asked; flashTime later the callback runs and this object removes
/// itself.
/// </summary>
public class TakePictureManager : MonoBehaviour
{
    public GameObject flash;

    public float delay = 0.5f;
    public float flashTime = 0.2f;

    private Action _completeTakePicture;
    private bool _isFlash;
    private bool _isTaken;
    private bool _isRun;
    private float _nowTime;

    public void initTakePicture(Action completeTakePicture, bool isFlash)
    {
        _completeTakePicture = completeTakePicture;
        _isFlash = isFlash;
        _isTaken = false;
        _isRun = true;
        _nowTime = 0f;

        flash.SetActive(false);
    }

    void Update()
    {
        if (!_isRun)
            return;

        _nowTime += Time.deltaTime;

        if (!_isTaken && _nowTime >= delay)
        {
            _isTaken = true;
            flash.SetActive(_isFlash);
        }

        if (_nowTime >= delay + flashTime)
        {
            _isRun = false;

            if (_completeTakePicture != null)
            {
                _completeTakePicture();
            }

            GameObject.Destroy(gameObject);
        }
    }
}
