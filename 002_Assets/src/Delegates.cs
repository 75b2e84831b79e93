/// <summary>
/// Callback types of the menus.
/// </summary>
public static class Delegates
{
    public delegate void DelegateWithoutParameters();

    public delegate void DelegateWithManyParameters(object[] parameters);
}
