using System.Collections.Generic;

/// <summary>
/// Holds one object per game state and which of them is active.
/// </summary>
public class StateManager
{
    private readonly Dictionary<StateID, object> _states = new Dictionary<StateID, object>();
    private object _activedState;

    public StateManager()
    {
        _states.Add(StateID.BATTLE_STATE, new BattleState());
    }

    /// <summary>The active state, or null while none is (the menus).</summary>
    public object ActivedState
    {
        get { return _activedState; }
    }

    public object SetActive(StateID id)
    {
        _activedState = GetState(id);
        return _activedState;
    }

    public object GetState(StateID id)
    {
        object state;
        if (_states.TryGetValue(id, out state))
        {
            return state;
        }
        return null;
    }
}
