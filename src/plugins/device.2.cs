/*
 * Holds two helpers: BASE36 converts non-negative numbers to and from lower-case base-36 text, and
 * Mapper copies DataRow columns into same-named properties of an object through reflection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace DalveDex.APP.plugins
{
    static class BASE36
    {
        private const string CharList = "0123456789abcdefghijklmnopqrstuvwxyz";
        public static string Encode(long input)
        {
            // Negative input gives an empty string, and so does zero, because the loop below never
            // runs for it.
            if (input < 0)
            {
                return "";
            }

            char[] clistarr = CharList.ToCharArray();

            var result = new Stack<char>();

            while (input != 0)
            {
                // Digits come out least significant first, so the stack reverses them; 1295 yields
                // remainders 35 and 35, giving zz.
                result.Push(clistarr[input % 36]);
                input /= 36;
            }

            return new string(result.ToArray());
        }

        public static long Decode(string input)
        {
            var reversed = input.ToLower().Reverse();
            long result = 0;
            int pos = 0;
            foreach (char c in reversed)
            {
                // Input is lower-cased and each digit is weighted by 36 to its position from the
                // right, so zz gives 35 + 35 × 36 = 1295.
                result += CharList.IndexOf(c) * (long)Math.Pow(36, pos);
                pos++;
            }

            return result;
        }
    }

    public class Mapper
    {
        public static T CreateItemFromRow<T>(DataRow row) where T : new()
        {
            T item = new T();
            SetItemFromRow(item, row);
            return item;
        }

        public static void SetItemFromRow<T>(T item, DataRow row) where T : new()
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                // Columns without a matching property, and DBNull cells, are skipped; the cell
                // value is assigned as is, so its type must fit the property.
                PropertyInfo p = item.GetType().GetProperty(c.ColumnName);
                if (p != null && row[c] != DBNull.Value)
                {
                    p.SetValue(item, row[c], null);
                }
            }
        }
    } 
}
