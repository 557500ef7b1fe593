/*
 * Checks small shared helpers. These are: which shorter bar sizes can build a longer one, the
 * nesting gate that CalculationActuator closes on CalculationHelper, the event that
 * PositionAssignmentActuator resets, the shortening of long transaction IDs, and the
 * property-change helpers that compare, store and raise in one call. The test class itself acts as
 * the notifying object, with _Field and Field as the property being changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using TradeDiary.Common;
using TradeDiary.Common.Utils;

namespace TradeDiary.Tests
{
    public class CommonTests
    {
        [Fact]
        public void HourlyBarsAreBuiltFromEveryShorterMinuteBar()
        {
            // Sizes are listed from the longest down to one minute.
            Assert.Equal(new[] { BarSize.ThirdtyMinutes, BarSize.FifteenMinutes, BarSize.FiveMinutes, BarSize.OneMinute },
                BarSizeUtil.GetConvertableBarSizes(BarSize.Hourly));
        }

        [Fact]
        public void BarSizeKeepsOnlyExactDivisorsAndRejectsSizesWithoutMinutes()
        {
            Assert.Equal(new[] { BarSize.OneMinute }, BarSizeUtil.GetConvertableBarSizes(BarSize.FiveMinutes));
            // Daily has no minute count to look up. ToList forces enumeration, so the throw is
            // seen even if the lookup is deferred.
            Assert.Throws<KeyNotFoundException>(() => BarSizeUtil.GetConvertableBarSizes(BarSize.Daily).ToList());
        }

        [Fact]
        public void CalculationGateStaysClosedWhileAnyNestedCalculationRuns()
        {
            var helper = new CalculationHelper();
            Assert.True(helper.WaitOne(0));
            using (new CalculationActuator(helper))
            {
                using (new CalculationActuator(helper))
                {
                    // A wait times out while any actuator is alive. Leaving the inner one keeps
                    // the gate shut until the outer one is disposed too.
                    Assert.False(helper.WaitOne(10));
                }
                Assert.False(helper.WaitOne(10));
            }
            Assert.True(helper.WaitOne(0));
        }

        [Fact]
        public void PositionAssignmentBlocksUntilDisposed()
        {
            var block = new ManualResetEvent(true);
            using (new PositionAssignmentActuator(block))
            {
                // Construction resets the event and Dispose sets it again, so waiters block only
                // inside the using block.
                Assert.False(block.WaitOne(0));
            }
            Assert.True(block.WaitOne(0));
        }

        [Fact]
        public void LongTransactionIdsBecomeAShortHash()
        {
            var shortId = new string('a', 94);
            // At 94 characters the ID is still short enough to come back as the very same string
            // instance.
            Assert.Same(shortId, ImportHelper.GetRealTransactionID(shortId));

            var hashed = ImportHelper.GetRealTransactionID(new string('a', 95));
            // At 95 characters the ID becomes the Base64 text of a 20-byte digest, and 20 bytes
            // encode to 28 characters.
            Assert.Equal(28, hashed.Length);
            Assert.Equal(20, Convert.FromBase64String(hashed).Length);
            Assert.NotEqual(hashed, ImportHelper.GetRealTransactionID(new string('b', 95)));
        }

        private int _Field;

        public int Field { get { return _Field; } }

        [Fact]
        public void ChangeAndNotifyRaisesOnlyOnRealChanges()
        {
            var raised = new List<Tuple<object, string>>();
            PropertyChangedEventHandler handler = (s, e) => raised.Add(Tuple.Create(s, e.PropertyName));

            Assert.True(handler.ChangeAndNotify(ref _Field, 1, this));
            Assert.True(handler.ChangeAndNotify(ref _Field, 2, () => Field));
            Assert.False(handler.ChangeAndNotify(ref _Field, 2, this));
            Assert.False(handler.ChangeAndNotify(ref _Field, 2, () => Field));
            PropertyChangedEventHandler none = null;
            // A null handler still stores the value and returns true; only the raise is skipped.
            Assert.True(none.ChangeAndNotify(ref _Field, 3, () => Field));

            Assert.Equal(3, _Field);
            Assert.Equal(new[]
            {
                Tuple.Create((object)this, nameof(ChangeAndNotifyRaisesOnlyOnRealChanges)),
                Tuple.Create((object)this, "Field"),
            }, raised);
        }

        [Fact]
        public void MemberNamesComeOnlyFromMemberAccessLambdas()
        {
            Assert.Equal(Tuple.Create("Field", (object)this), PropertyChangedHelper.GetMemberName(() => Field));
            Assert.Equal("Field", PropertyChangedHelper.GetPropertyName(() => Field));

            Assert.Throws<ArgumentException>(() => PropertyChangedHelper.GetMemberName(() => Field + 1));
            Assert.Throws<ArgumentException>(() => PropertyChangedHelper.GetPropertyName(() => Field + 1));
            var other = this;
            // Reaching Field through a captured local instead of through this is rejected with
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => PropertyChangedHelper.GetMemberName(() => other.Field));
        }
    }
}
