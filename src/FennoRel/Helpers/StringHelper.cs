namespace FennoRel.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Lower-cases the ASCII letters A to Z only; every other character is kept as it is, so
        /// the result does not depend on the current culture. A string with no upper-case ASCII
        /// letter is returned unchanged (the same instance); null gives null.
        /// </summary>
        public static string ToLowerFastASCII(this string value)
        {
            if (value == null)
                return null;
            int first = -1;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] >= 'A' && value[i] <= 'Z')
                {
                    first = i;
                    break;
                }
            }
            if (first < 0)
                return value;
            char[] chars = value.ToCharArray();
            for (int i = first; i < chars.Length; i++)
            {
                if (chars[i] >= 'A' && chars[i] <= 'Z')
                    chars[i] = (char)(chars[i] + ('a' - 'A'));
            }
            return new string(chars);
        }
    }
}
