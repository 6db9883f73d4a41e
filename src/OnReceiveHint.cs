/// <summary>
/// A listener GameHintManager calls for each hint of the type it listens to.
/// </summary>
public delegate void OnReceiveHint(GameHint hint);
