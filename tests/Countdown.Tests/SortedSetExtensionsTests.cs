/*
 * FindClosest rounds to the nearer step, takes the lower step on a tie, clamps values outside to
 * the ends, and returns the input unchanged for an empty set.
 */
using System.Collections.Generic;
using Client.GUI.Base.Extensions;
using Xunit;

namespace Countdown.Tests
{
    public class SortedSetExtensionsTests
    {
        [Fact]
        public void FindClosest_ReturnsTheNearestStep()
        {
            var steps = new SortedSet<decimal> { 10, 20, 30, 40 };

            Assert.Equal(30m, steps.FindClosest(27));
            Assert.Equal(40m, steps.FindClosest(45));
            Assert.Equal(10m, steps.FindClosest(-3));
            Assert.Equal(20m, steps.FindClosest(25));
            Assert.Equal(7m, new SortedSet<decimal>().FindClosest(7));
        }
    }
}
