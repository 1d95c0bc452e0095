namespace __RedirectIOMode_implementation______
{
    /// <summary>
    /// The input and output redirection module has nothing to start.
    /// </summary>
    public static class __RedirectIOMode_implementation______
    {
        public static void __InitLib()
        {
        }
    }
}
