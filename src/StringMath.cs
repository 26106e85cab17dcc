/*
 * Each operation parses both operands with BigInteger.Parse, computes, and prints the result back,
 * so text that is not a whole number throws FormatException. getShowString shortens a value to its
 * leading group plus up to two decimal digits and a unit.
 */
using System.Numerics;

/// <summary>
/// 大数运算: gold amounts are whole numbers held as decimal strings of any length.
/// </summary>
public static class StringMath
{
    //显示单位 每三位一级
    static readonly string[] UNITS = { "", "K", "M", "B", "T" };

    public static string Add(string a, string b)
    {
        return (BigInteger.Parse(a) + BigInteger.Parse(b)).ToString();
    }

    public static string Sub(string a, string b)
    {
        return (BigInteger.Parse(a) - BigInteger.Parse(b)).ToString();
    }

    public static string Multiply(string a, string b)
    {
        return (BigInteger.Parse(a) * BigInteger.Parse(b)).ToString();
    }

    //整除
    public static string Divide(string a, string b)
    {
        // BigInteger.Divide truncates toward zero, so -7 / 2 gives -3; a zero divisor throws.
        return BigInteger.Divide(BigInteger.Parse(a), BigInteger.Parse(b)).ToString();
    }

    //a 大于 b
    public static bool isBigger(string a, string b)
    {
        return BigInteger.Parse(a) > BigInteger.Parse(b);
    }

    /// <summary>
    /// 1234 -> 1.23K; past T the units go aa, ab ... zz.
    /// </summary>
    public static string getShowString(this string value)
    {
        // Parsing and printing again turns input like "007" or "+5" into plain digits.
        string digits = BigInteger.Parse(value).ToString();
        string sign = "";
        if (digits.StartsWith("-"))
        {
            sign = "-";
            digits = digits.Substring(1);
        }
        // The number of whole thousand-groups above the first: 4 digits give 1 (K), 7 digits give
        // 2 (M).
        int level = (digits.Length - 1) / 3;
        if (level == 0)
        {
            return sign + digits;
        }
        int head = digits.Length - level * 3;
        // Two digits after the head with trailing zeros dropped, and no rounding: 1205 gives 1.2K,
        // 1005 gives 1K, and 1999 gives 1.99K.
        string dec = digits.Substring(head, 2).TrimEnd('0');
        return sign + digits.Substring(0, head) + (dec.Length > 0 ? "." + dec : "") + getUnit(level);
    }

    static string getUnit(int level)
    {
        if (level < UNITS.Length)
        {
            return UNITS[level];
        }
        int i = level - UNITS.Length;
        // Past T: level 5 gives "aa", 6 gives "ab" and 31 gives "ba".
        return "" + (char)('a' + i / 26) + (char)('a' + i % 26);
    }
}
