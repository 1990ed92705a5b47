/// <summary>
/// Holds one handler and two items of type T, constrained to IKeyed, in private fields, each read
/// and written through a plain get/set pair with no checks.
/// </summary>
public sealed class ItemSlots<T> where T : IKeyed
{
    private ItemHandler _handler;

    private T _first;

    private T _second;

    public ItemHandler GetHandler()
    {
        return _handler;
    }

    public void SetHandler(ItemHandler handler)
    {
        _handler = handler;
    }

    public T GetFirst()
    {
        return _first;
    }

    public void SetFirst(T value)
    {
        _first = value;
    }

    public T GetSecond()
    {
        return _second;
    }

    public void SetSecond(T value)
    {
        _second = value;
    }
}
