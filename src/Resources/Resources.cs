namespace RememberGame.Resources
{
    // Card.xaml.cs and Game.xaml.cs name this namespace; nothing in it is called.
    internal static class Placeholder
    {
    }
}
