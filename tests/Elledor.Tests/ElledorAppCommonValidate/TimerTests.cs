/*
 * Drives CommandTimer through a countdown, a restart, a pause and removal, checks its range rules
 * for millisecond settings, and checks that MyTimer's Tick stops after StopTimer. Events arrive on
 * timer threads, so the lists are locked and every wait uses an event or spinning with a time
 * limit.
 */
using System.Collections.Generic;
using System.Threading;
using Elledor.App.Common.Validate;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class TimerTests
    {
        [Fact]
        public void CommandTimerCountsDownThroughTheWarningsAndStopsWhenEnded()
        {
            var remaining = new List<int>();
            var states = new List<TimerState>();
            var ended = new ManualResetEventSlim();
            // With time 3 and warnings at 2 and 1, each tick lowers TimeRemaining by one, so the
            // warnings fire at 2 and 1 and Ended fires at 0.
            using (var timer = new CommandTimer("t1", 3, "Alpha") { FirstWarningTime = 2, SecondWarningTime = 1 })
            {
                // A start delay of 0 and a 50 ms interval let the three steps finish in about 150
                // ms.
                timer.StartMilliseconds = 0;
                timer.IntervalMilliseconds = 50;
                timer.TimeRemainingChanged += (s, e) => { lock (remaining) remaining.Add(e.Timer.TimeRemaining); };
                timer.TimerStateChanged += (s, e) =>
                {
                    lock (states) states.Add(e.Timer.State);
                    if (e.Timer.State == TimerState.Ended) ended.Set();
                };

                timer.Start();
                Assert.True(ended.Wait(5000));
                // The sleep after Ended gives any further tick time to arrive; the list staying at
                // 2, 1, 0 shows the timer stops on its own.
                Thread.Sleep(400);
                lock (remaining) Assert.Equal(new[] { 2, 1, 0 }, remaining);
                lock (states) Assert.Equal("FirstWarning,SecondWarning,Ended", string.Join(",", states));

                ended.Reset();
                // Restart resets TimeRemaining to 3 and raises Started, which lands at states[3]
                // after the first three states; the second run adds three more counts, for six.
                timer.Restart();
                Assert.Equal(3, timer.TimeRemaining);
                Assert.True(ended.Wait(5000));
                Thread.Sleep(200);
                lock (remaining) Assert.Equal(6, remaining.Count);
                lock (states) Assert.Equal(TimerState.Started, states[3]);

                // With a 1000 ms start delay and an immediate Pause, no tick occurs within 300 ms,
                // so the count stays at six and TimeRemaining at 3.
                timer.StartMilliseconds = 1000;
                timer.Restart();
                timer.Pause();
                Assert.True(timer.PauseTimer);
                Thread.Sleep(300);
                lock (remaining) Assert.Equal(6, remaining.Count);
                Assert.Equal(3, timer.TimeRemaining);

                bool removed = false;
                timer.CommandTimerRemoveEvent += (s, e) => removed = true;
                // Remove raises CommandTimerRemoveEvent before returning, since removed is checked
                // right after the call.
                timer.Remove();
                Assert.True(removed);
            }
        }

        [Fact]
        public void CommandTimerRefusesOutOfRangeMilliseconds()
        {
            // A time of 0 becomes 1, and a null name becomes "Master Timer".
            var timer = new CommandTimer("t2", 0, null);
            Assert.Equal(1, timer.Time);
            Assert.Equal("Master Timer", timer.Name);
            // Out-of-range values are ignored and the 1000 ms defaults stay: 0 is refused as an
            // interval and 60001 as a start, while 0 is accepted as a start delay.
            timer.IntervalMilliseconds = 0;
            timer.StartMilliseconds = 60001;
            Assert.Equal(1000, timer.IntervalMilliseconds);
            Assert.Equal(1000, timer.StartMilliseconds);
            timer.StartMilliseconds = 0;
            Assert.Equal(0, timer.StartMilliseconds);
        }

        [Fact]
        public void MyTimerTicksUntilStopped()
        {
            int ticks = 0;
            // The test waits up to five seconds for at least three ticks.
            var timer = new MyTimer("m", 0, 20);
            timer.Tick += (s, e) => Interlocked.Increment(ref ticks);
            timer.StartTimer();
            Assert.True(timer.TimerRunning);
            SpinWait.SpinUntil(() => Volatile.Read(ref ticks) >= 3, 5000);
            Assert.True(Volatile.Read(ref ticks) >= 3);

            timer.StopTimer();
            Assert.False(timer.TimerRunning);
            // The first sleep lets a tick already under way finish; the count must then hold still
            // for 200 ms.
            Thread.Sleep(100);
            int stopped = Volatile.Read(ref ticks);
            Thread.Sleep(200);
            Assert.Equal(stopped, Volatile.Read(ref ticks));
        }
    }
}
