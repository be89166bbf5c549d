/*
 * Raises a repeating Tick event from a System.Threading.Timer used as a one-shot. StartTimer arms
 * it for the start delay, each callback raises Tick, and OnTick re-arms it for one interval while
 * the running flag is set. StopTimer disarms it and clears the flag under the same lock that
 * OnTick re-arms under, and the finalizer disposes the timer.
 */
using System;
using System.Threading;

namespace Elledor.App.Common.Validate {
    public class MyTimer {
        /// <summary>
        /// Defaults to no name, a first tick right away, then one tick per second.
        /// </summary>
        public MyTimer()
            : this(string.Empty, 0, 1000) {
        }

        public MyTimer(string name, int startMilliseconds, int intervalMilliseconds) {
            _TimerRunning = false;

            Name = name;
            StartMilliseconds = startMilliseconds;
            IntervalMilliseconds = intervalMilliseconds;
        }

        ~MyTimer() {
            if (_Timer != null) {
                _TimerRunning = false;
                _Timer.Dispose();
                _Timer = null;
            }
        }

        internal void MyTimerCallBack(object state) {
            OnTick();
        }

        private string _Name = string.Empty;
        public string Name {
            get { return _Name; }
            private set { _Name = value; }
        }

        private int _StartMilliseconds;
        public int StartMilliseconds {
            get { return _StartMilliseconds; }
            // Accepts 0 through 300000 ms; a larger value is stored as 300000, and a negative
            // value is ignored, leaving the previous delay in place.
            set {
                if (value >= 0 && value <= 300000) {
                    _StartMilliseconds = value;
                } else if (value > 300000) {
                    _StartMilliseconds = 300000;
                }
            }
        }

        private int _IntervalMilliseconds;
        public int IntervalMilliseconds {
            get { return _IntervalMilliseconds; }
            // Same rule with a floor of 1 ms: 0 or a negative interval is ignored and the previous
            // value stays.
            set {
                if (value >= 1 && value <= 300000) {
                    _IntervalMilliseconds = value;
                } else if (value > 300000) {
                    _IntervalMilliseconds = 300000;
                }
            }
        }

        private bool _TimerRunning;
        public bool TimerRunning {
            get { return _TimerRunning; }
        }

        public event MyTimerTickEventHandler Tick;
        private void OnTick() {
            if (Tick != null) {
                MyTimerTickEventArgs e = new MyTimerTickEventArgs();

                try {
                    // Exceptions from handlers are swallowed so the timer still re-arms; the
                    // handlers run on a thread-pool thread.
                    Tick(this, e);
                } catch (Exception) {
                }
            }

            // The timer re-arms only after the handlers finish, so the interval counts from the
            // end of a tick and not from its start. The lock keeps a concurrent StopTimer from
            // falling between the check and the re-arm.
            lock (_Lock) {
                if (_TimerRunning) {
                    _Timer.Change(IntervalMilliseconds, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Setting the flag before arming lets the first OnTick re-arm; calling this again while
        /// running restarts the countdown from the start delay.
        /// </summary>
        public void StartTimer() {
            _TimerRunning = true;

            if (_Timer == null) {
                _Timer = new System.Threading.Timer(new TimerCallback(MyTimerCallBack), null, StartMilliseconds, Timeout.Infinite);
            } else {
                _Timer.Change(StartMilliseconds, Timeout.Infinite);
            }
        }

        public void StopTimer() {
            lock (_Lock) {
                if (_Timer != null) {
                    _Timer.Change(Timeout.Infinite, Timeout.Infinite);
                }

                _TimerRunning = false;
            }
        }

        private System.Threading.Timer _Timer;
        private readonly object _Lock = new object();
    }

    public class MyTimerTickEventArgs : EventArgs {
        public bool Handled { get { return _Handled; } set { _Handled = value; } }
        private bool _Handled;
    }
}
