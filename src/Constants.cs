namespace Hoot
{
    /// <summary>
    /// Message types for Messages.boxMessage.
    /// </summary>
    public static class Constants
    {
        public const int MyDocuments = 0;
        public const int Other = 1;
    }
}
