namespace WelrevexStyle
{
    /// <summary>
    /// The corner radius the drop-down's model holds. The view draws its corners with a fixed arc,
    /// so nothing reads a value from it yet.
    /// </summary>
    class CustomRadius
    {
        public CustomRadius()
        {
        }
    }
}
