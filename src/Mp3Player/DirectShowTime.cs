namespace Mp3Player
{
    /// <summary>
    /// http://msdn.microsoft.com/en-us/library/dd390177(VS.85).aspx
    /// Mutiple of 10000 between millisecond and nanosecond
    /// </summary>
    class DirectShowTime
    {
        /// <summary>
        /// Integer division drops the remainder: 19999 units give 1 millisecond.
        /// </summary>
        public static long ToMillisecond(long nanosecond)
        {
            return nanosecond / 10000;
        }

        public static long ToNanoSecond(long millisecond)
        {
            return millisecond * 10000;
        }
    }
}
