/// <summary>
/// Marks a popup that is open on screen; open popups register themselves in GameData.popupUIList.
/// </summary>
public interface IPopupUI
{
}
