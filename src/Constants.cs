namespace Hoot
{
    /// <summary>
    /// Message types for Messages.boxMessage.
    /// </summary>
    public static class Constants
    {
        public const int ZERO = 0;
        public const int ONE = 1;
    }
}
