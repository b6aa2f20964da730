/// <summary>
/// A mediator whose view ShowViewCommand and HideViewCommand can show and hide.
/// </summary>
public interface IMediatorMono
{
    void ShowView();

    void HideView();
}
