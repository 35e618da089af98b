/*
 * Checks that DirectShowTime divides and multiplies by 10000, and that division truncates: 19999
 * gives 1.
 */
using NUnit.Framework;

namespace Mp3Player.Tests
{
    [TestFixture]
    public class DirectShowTimeTests
    {
        [Test]
        public void ConvertsBothWaysInUnitsOf10000()
        {
            Assert.AreEqual(1, DirectShowTime.ToMillisecond(19999));
            Assert.AreEqual(20000, DirectShowTime.ToNanoSecond(2));
        }
    }
}
