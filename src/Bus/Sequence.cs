/*
 * Shared static id counter: the first IncrementerId call returns 1000, then 1001.
 */
namespace WinFenreRix.Bus
{
    public class Sequence
    {
        private static int id = 1000;

        public static int IncrementerId() => id++;
        public static int setId(int value) => id = value;
    }
}
