namespace FRStatusViewerControl
{
    /// <summary>
    /// Names of the key mode shown to the user.
    /// </summary>
    public static class ConstData
    {
        public const string Mode_Local = "Local";
        public const string Mode_Remote = "Remote";
        public const string Mode_BadCom = "Bad communication";
    }
}
