namespace FennoRel.Helpers
{
    public static class MathHelper
    {
        /// <summary>
        /// a / b rounded up, for positive numbers.
        /// </summary>
        public static int Ceil(int a, int b)
        {
            return (a + b - 1) / b;
        }
    }
}
