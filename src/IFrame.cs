/// <summary>
/// A screen as the UI manager hands it out (GetActivedFrame).
/// </summary>
public interface IFrame
{
    void Refresh();
}
