/// <summary>
/// Two contracts: a Refresh hook, and a held value checked, read, cleared.
/// </summary>
internal interface IAsyncCompletion
{
    void Refresh();
}

internal interface IStateMachine
{
    bool HasValue();

    object GetValue();

    void Reset();
}
