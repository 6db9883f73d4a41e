/// <summary>
/// A screen as the UI manager sees it.
/// </summary>
public interface IFrame
{
    FrameID ID { get; }

    bool Actived { get; }

    void Init();

    void DeInit();

    void Active();

    void DeActive();

    void Refresh();

    void Update();

    void LateUpdate();
}
