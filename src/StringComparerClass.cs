/*
 * Compares two strings one character at a time. Where both strings reach a run of digits, it reads
 * each run as a whole number, so numbered port names sort by value.
 */
using System.Collections.Generic;

namespace CNV_DMXRTool
{
    //端口名按自然顺序排序，COM3排在COM10之前
    public class StringComparerClass : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string nx = x.Substring(si, i - si).TrimStart('0');
                    string ny = y.Substring(sj, j - sj).TrimStart('0');
                    // Once leading zeros are stripped, the longer run is the bigger number, and
                    // runs of equal length compare digit by digit. For example, "3" against "10"
                    // gives 1 - 2 = -1, so COM3 sorts first, and this works even for runs too long
                    // for an int.
                    int c = nx.Length != ny.Length ? nx.Length - ny.Length : string.CompareOrdinal(nx, ny);
                    if (c != 0)
                        return c;
                }
                else
                {
                    if (x[i] != y[j])
                        return x[i] - y[j];
                    i++;
                    j++;
                }
            }
            // If one string is a prefix of the other, the one with characters left sorts after it,
            // so "COM" comes before "COM1".
            return (x.Length - i) - (y.Length - j);
        }
    }
}
