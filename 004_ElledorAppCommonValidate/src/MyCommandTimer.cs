/*
 * Counts a whole-number budget down by one on each callback of a System.Threading.Timer and
 * reports warning and end states. Start creates or re-arms the timer, and each callback runs
 * through MyTimerCallBack and OnTick to the Tick event. The three-argument constructor subscribes
 * TimerTicked to Tick; it decrements TimeRemaining, chooses the state from the two warning
 * thresholds and raises the change events. Pausing parks the timer with Timeout.Infinite instead
 * of disposing it, while Remove and Dispose release it and notify CommandTimerRemoveEvent
 * listeners. Callbacks, and therefore all events, run on thread-pool threads.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Elledor.App.Common.Validate
{
    /// <summary>
    /// TimeRemaining counts ticks, not seconds; with the default 1000 ms interval, one tick is
    /// roughly one second.
    /// </summary>
    public class CommandTimer : IDisposable, INotifyPropertyChanged
    {
        public delegate void CommandTimerRemoveEventHandler(object sender, EventArgs e);
        public event CommandTimerRemoveEventHandler CommandTimerRemoveEvent;
        public void OnCommandTimerRemoveEvent(object sender, EventArgs e)
        {
            if (CommandTimerRemoveEvent != null)
            {
                CommandTimerRemoveEvent(sender, e);
            }
        }

        public event CommandTimerEventHandler TimerStateChanged;
        public event CommandTimerEventHandler TimeRemainingChanged;
        public event MyTimerTickEventHandler Tick;
        /// <summary>
        /// Exceptions from any Tick handler, TimerTicked included, are caught and dropped, so one
        /// failing handler does not stop later callbacks.
        /// </summary>
        private void OnTick()
        {
            if (Tick != null)
            {
                MyTimerTickEventArgs ea = new MyTimerTickEventArgs();
                try
                {
                    Tick(this, ea);
                }
                catch (Exception)
                {
                }
            }
        }

        #region member variables
        /// <summary>
        /// Start creates this timer on first use; it is null until then and again after Remove or
        /// Dispose.
        /// </summary>
        private Timer _t;
        private String _Id;
        private String _Name;
        private String _Note;
        private bool _PlaySound;
        private TimerState _State;
        private int _FirstWarningTime;
        private int _SecondWarningTime;
        private int _Time;
        private int _TimeRemaining;
        private int _StartMilliseconds;
        private int _IntervalMilliseconds;
        private bool _PauseTimer;
        private bool _TriggerPar;
        private bool _AutoRestart;
        #endregion

        #region properties
        public Timer t
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value;
                OnPropertyChanged("t");
            }
        }

        public String Id
        {
            get
            {
                return _Id;
            }
            private set
            {
                _Id = value;
                OnPropertyChanged("Id");
            }
        }

        public bool PlaySound
        {
            get
            {
                return _PlaySound;
            }
            set
            {
                _PlaySound = value;
                OnPropertyChanged("PlaySound");
            }
        }

        public bool TriggerPar
        {
            get
            {
                return _TriggerPar;
            }
            set
            {
                _TriggerPar = value;
                OnPropertyChanged("TriggerPar");
            }
        }

        public bool AutoRestart
        {
            get
            {
                return _AutoRestart;
            }
            set
            {
                _AutoRestart = value;
                OnPropertyChanged("AutoRestart");
            }
        }

        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        public String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
                OnPropertyChanged("Note");
            }
        }

        public TimerState State
        {
            get
            {
                return _State;
            }
            private set
            {
                _State = value;
                OnPropertyChanged("State");
            }
        }

        public int FirstWarningTime
        {
            get
            {
                return _FirstWarningTime;
            }
            set
            {
                _FirstWarningTime = value;
                OnPropertyChanged("FirstWarningTime");
            }
        }

        public int SecondWarningTime
        {
            get
            {
                return _SecondWarningTime;
            }
            set
            {
                _SecondWarningTime = value;
                OnPropertyChanged("SecondWarningTime");
            }
        }

        public int Time
        {
            get
            {
                return _Time;
            }
            private set
            {
                _Time = value;
                OnPropertyChanged("Time");
            }
        }

        public int TimeRemaining
        {
            get
            {
                return _TimeRemaining;
            }
            private set
            {
                _TimeRemaining = value;
                OnPropertyChanged("TimeRemaining");
            }
        }

        public int StartMilliseconds
        {
            get
            {
                return _StartMilliseconds;
            }
            set
            {
                // Values outside 0 to 60000 ms are ignored without error and the previous value is
                // kept; for example, setting 70000 leaves 1000. A value of 0 makes the first
                // callback fire immediately.
                if (value >= 0 && value <= 60 * 1000)
                {
                    _StartMilliseconds = value;
                    OnPropertyChanged("StartMilliseconds");
                }
            }
        }

        public int IntervalMilliseconds
        {
            get
            {
                return _IntervalMilliseconds;
            }
            set
            {
                // Only 1 to 60000 ms is accepted, so periodic callbacks cannot be switched off
                // through this property; any other value is ignored.
                if (value >= 1 && value <= 60 * 1000)
                {
                    _IntervalMilliseconds = value;
                    OnPropertyChanged("IntervalMilliseconds");
                }
            }
        }
        #endregion

        #region Constructor/Disposal
        /// <summary>
        /// Only the delays are set here. State, Time and Id keep their defaults, and TimerTicked is
        /// not subscribed, so ticks raise Tick without counting anything down.
        /// </summary>
        public CommandTimer()
        {
            this.IntervalMilliseconds = 1000;
            this.StartMilliseconds = 1000;
        }

        public CommandTimer(String id, int time, String name) : this()
        {
            this.State = TimerState.Initialized;
            this.Id = id;
            // Time is clamped to at least 1; for example, 0 or -5 becomes 1, and the timer then
            // ends on its first tick.
            this.Time = (time < 1 ? 1 : time);
            this.TimeRemaining = this.Time;
            this.Name = String.IsNullOrEmpty(name) ? "Master Timer" : name;

            // This subscription is what makes ticks count down; Dispose removes it.
            this.Tick += new MyTimerTickEventHandler(TimerTicked);
        }

        internal void MyTimerCallBack(Object state)
        {
            this.OnTick();
        }

        ~CommandTimer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing raises CommandTimerRemoveEvent first, even when the timer was never started.
        /// The Tick subscription and the state-change subscribers are cleared only when _t exists,
        /// and the finalizer path (false) does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // free managed commandTimers
                OnCommandTimerRemoveEvent(this, null);
                if (_t != null)
                {
                    this.Tick -= TimerTicked;
                    _t.Dispose();
                    _t = null;
                    TimerStateChanged = null;
                    TimeRemainingChanged = null;
                }
            }
        }
        #endregion

        #region manage timer
        /// <summary>
        /// Starts the timer, or restarts it with the configured start delay and interval.
        /// </summary>
        public void Start()
        {
            // Start leaves PauseTimer unchanged. On an existing timer, Change applies the start
            // delay again, so the next tick is a full StartMilliseconds away.
            if (_t == null)
            {
                _t = new System.Threading.Timer(this.MyTimerCallBack, null, this.StartMilliseconds, this.IntervalMilliseconds);
                return;
            }
            _t.Change(this.StartMilliseconds, this.IntervalMilliseconds);
        }

        public bool PauseTimer
        {
            get
            {
                return _PauseTimer;
            }
            set
            {
                // Setting the current value again does nothing, so resuming a timer that is not
                // paused does not re-arm it; when no timer exists yet, only the flag changes.
                if (_PauseTimer != value)
                {
                    _PauseTimer = value;
                    if (_PauseTimer == true)
                    {
                        if (_t != null)
                        {
                            // Callbacks stop, but the timer is kept for resuming.
                            _t.Change(Timeout.Infinite, Timeout.Infinite);
                        }
                    }
                    else
                    {
                        if (_t != null)
                        {
                            _t.Change(StartMilliseconds, IntervalMilliseconds);
                        }
                    }
                    OnPropertyChanged("PauseTimer");
                }
            }
        }

        public void Pause()
        { this.PauseTimer = !this.PauseTimer; }

        /// <summary>
        /// Sets the time remaining to the starting time, resumes the timer and sets the Started state.
        /// </summary>
        public void Restart()
        {
            // Restart never creates the timer. If Start has not run, only TimeRemaining, the flag
            // and State change, and TimerStateChanged fires when the state was not already
            // Started.
            this.TimeRemaining = this.Time;
            this.PauseTimer = false;
            this.UpdateState(TimerState.Started);
        }

        /// <summary>
        /// Unlike Dispose, Remove leaves the Tick subscription and the event handlers attached, so
        /// a later Start resumes counting from the current TimeRemaining.
        /// </summary>
        public void Remove()
        {
            this.OnCommandTimerRemoveEvent(this, null);
            if(_t != null)
            {
                _t.Dispose();
                _t = null;
            }
        }

        public void Stop()
        {
            this.PauseTimer = true;
        }

        private void UpdateState(TimerState state)
        {
            // TimerStateChanged is raised only on a real transition, and its arguments carry the
            // state being left.
            if (this.State != state)
            {
                TimerState previousState = State;
                this.State = state;
                if (this.TimerStateChanged != null)
                {
                    this.TimerStateChanged(this, new CommandTimerEventArgs(this, previousState));
                }
            }
        }

        private void TimerTicked(Object sender, EventArgs e)
        {
            // Example with Time 10, FirstWarningTime 5 and SecondWarningTime 2: the tick that
            // reaches 5 moves to FirstWarning, reaching 2 moves to SecondWarning, and reaching 0
            // stops the timer and moves to Ended. If SecondWarningTime is not below
            // FirstWarningTime, the FirstWarning branch can never match.
            if (this.TimeRemaining > 0)
            {
                this.TimeRemaining--;
            }
            if (this.TimeRemaining <= 0)
            {
                this.Stop();
                this.UpdateState(TimerState.Ended);
            }
            else if ((0 < TimeRemaining) && (TimeRemaining <= this.SecondWarningTime))
            {
                this.UpdateState(TimerState.SecondWarning);
            }
            else if ((this.SecondWarningTime < this.TimeRemaining) && (this.TimeRemaining <= this.FirstWarningTime))
            {
                this.UpdateState(TimerState.FirstWarning);
            }
            if (this.TimeRemainingChanged != null)
            {
                // Here PreviousState carries the current State, and the event fires on every tick,
                // including a late tick that finds TimeRemaining already at 0.
                this.TimeRemainingChanged(this, new CommandTimerEventArgs(this, this.State));
            }
        }
        #endregion

        #region INotifyPropertyChanged support
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged is raised on every setter call, even when the value is unchanged; only
        /// PauseTimer checks for a change first.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    public class CommandTimerEventArgs : EventArgs
    {
        public CommandTimerEventArgs(CommandTimer source, TimerState previousState)
        {
            Timer = source;
            PreviousState = previousState;
        }

        public CommandTimer Timer { get; private set; }
        public TimerState PreviousState { get; private set; }
    }

    public class MyCommandTimerTickEventArgs : EventArgs
    {
        #region member variables
        private Boolean _Handled;                                                    // if true the command has been handled and needn't be again, only applies if multiple handlers for a given event type
        #endregion

        public Boolean Handled
        {
            get { return _Handled; }
            set { _Handled = value; }
        }
    }
}
