/*
 * Counts a string's characters as UTF-16 code units.
 */
namespace Library
{
    public class TextLengthCalculator
    {
        public int GetLength(string s)
        {
            // A null s throws NullReferenceException here.
            return s.Length;
        }
    }
}
