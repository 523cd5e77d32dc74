// Stand-in for the SecurityAPIs library: string checks used before Convert.ToInt32 / Convert.ToDouble.
namespace SecurityAPIs
{
    public static class StringValidation
    {
        public static bool IsInteger(this string s)
        {
            int value;
            return int.TryParse(s, out value);
        }

        public static bool IsDouble(this string s)
        {
            double value;
            return double.TryParse(s, out value);
        }
    }
}
