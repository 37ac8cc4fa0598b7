namespace Infrastructure
{
    public static class Extinsions
    {
        /// <summary>True for null, an empty or blank text, and the "undefined" a JavaScript client sends for a missing value.</summary>
        public static bool IsNullOrEmptyOrUndefined(this string value)
        {
            return string.IsNullOrWhiteSpace(value) || value.Trim() == "undefined";
        }
    }
}
