/// <summary>
/// Gives an item a string key: filesystem items use their name, and registry items use their name
/// plus view.
/// </summary>
public interface IKeyed {

    string GetKey();
}
