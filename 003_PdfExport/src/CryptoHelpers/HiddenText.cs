namespace CryptoHelpers
{
    internal partial class CoreWrappers
    {
        /// <summary>
        /// Stand-in for the helper that decrypts the hidden licence text from two table entries.
        /// Nothing is decrypted: it returns a placeholder, which every licence refuses.
        /// </summary>
        internal static object g4wlk9B9hx(object first, object second) { return "[hidden licence text]"; }
    }
}
