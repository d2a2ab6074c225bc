namespace WelrevexStyle
{
    /// <summary>
    /// The corner radius the drop-down's model holds. It holds no value: the view draws its
    /// corners with a fixed arc.
    /// </summary>
    class CustomRadius
    {
        public CustomRadius()
        {
        }
    }
}
