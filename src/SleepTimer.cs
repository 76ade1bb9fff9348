using System.Windows.Forms;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Rad_Muehle
{
    internal class SleepTimer
    {
        /// <summary>
        /// Haupttimer.
        /// </summary>
        Timer _mainTimer;

        /// <summary>
        /// Hilfstimer.
        /// </summary>
        Timer _stepTimer;

        /// <summary>
        /// Zähler.
        /// </summary>
        int _count;

        /// <summary>
        /// Maximale Anzahl iterationen.
        /// </summary>
        int _maxCount = 1;

        /// <summary>
        /// Der aktuelle Interval, in dem der Timer Ereignisse auslöst.
        /// </summary>
        internal double Interval
        {
            // This reads and writes the main timer directly. A value set here is used by the Start
            // and Sleep overloads that take no interval.
            get { return _mainTimer.Interval; }
            set { _mainTimer.Interval = value; }
        }

        /// <summary>
        /// Die maximale Anzahl von Auslösern.
        /// </summary>
        internal int MaxCount
        {
            get { return _maxCount; }
            set { _maxCount = value; }
        }

        internal bool IsEnabled
        {
            get { return _mainTimer.Enabled; }
        }

        /// <summary>
        /// Bestimmt, ob der Hilfstimer verwendet wird.
        /// Wird dieser verwendet, werden im festen Interval von 100ms
        /// die anstehenden Nachrichten der Anwendung verarbeitet.
        /// </summary>
        private bool _useStepTimer;
        internal bool UseStepTimer
        {
            get { return _useStepTimer; }
            set { _useStepTimer = value; }
        }

        /// <summary>
        /// Konstruktor des SleepTimer.
        /// </summary>
        internal SleepTimer()
        {
            // The helper timer ticks at a fixed 100 ms, whatever the main interval is.
            _stepTimer = new Timer(100);
            _stepTimer.Elapsed += new ElapsedEventHandler(StepTimer_Elapsed);

            _mainTimer = new Timer();
            _mainTimer.Elapsed += new ElapsedEventHandler(MainTimer_Elapsed);
        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn der Timer die angegebene Zeit erreicht hat.
        /// </summary>
        void StepTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn der Timer die angegebene Zeit erreicht hat.
        /// </summary>
        void MainTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This runs on a thread-pool thread, because no SynchronizingObject is set. The timer
            // repeats until Stop is called, since AutoReset keeps its default of true.
            _count++;

            // The timer stops only once the count exceeds the limit, so it runs for maxCount + 1
            // ticks. With an interval of 100 ms and maxCount 1, it stops on the second tick, after
            // about 200 ms. A maxCount of 0 or less stops it on the first tick.
            if (_count > _maxCount)
                Stop();
        }

        /// <summary>
        /// Startet den SleepTimer.
        /// </summary>
        internal void Start()
        {
            Start(this._mainTimer.Interval, this._maxCount);
        }

        /// <summary>
        /// Startet den SleepTimer.
        /// </summary>
        /// <param name="interval">Das Interval für den SleepTimer-Initialisieren.</param>
        internal void Start(double interval)
        {
            Start(interval,this._maxCount);
        }

        /// <summary>
        /// Startet den SleepTimer.
        /// </summary>
        /// <param name="interval">Das Interval für den SleepTimer.</param>
        /// <param name="maxCount">Maximale Anzahl Durchgänge für den SleepTimer.</param>
        internal void Start(double interval, int maxCount)
        {
            // The counter and limits are reset before the timer starts, so the first Elapsed event
            // already sees the new values. Calling Start again restarts the count from zero.
            this._count = 0;
            // A wait of zero waits not at all: the timer stays stopped, since System.Timers.Timer
            // rejects an interval of zero.
            if (interval == 0)
                return;
            this._mainTimer.Interval = interval;
            this._maxCount = maxCount;

            if (this._useStepTimer)
            {
                this._stepTimer.Start();
            }
            this._mainTimer.Start();
        }

        /// <summary>
        /// Stoppt den Timer.
        /// </summary>
        internal void Stop()
        {
            this._mainTimer.Stop();
            if (this._useStepTimer)
            {
                this._stepTimer.Stop();
            }
        }

        /// <summary>
        /// Initialisiert und startet den Timer für beliebige Warteorgien mit der Möglichkeit
        /// der Manipulierung des Thread.CurrentThread.
        /// </summary>
        internal void Sleep()
        {
            Sleep(this._mainTimer.Interval,this._maxCount);
        }

        /// <summary>
        /// Initialisiert und startet den Timer für beliebige Warteorgien mit der Möglichkeit
        /// der Manipulierung des Thread.CurrentThread.
        /// </summary>
        /// <param name="interval">Das Interval, in dem der Timer die Manipulierung zulässt.</param>
        internal void Sleep(double interval)
        {
            Sleep(interval, this._maxCount);
        }

        /// <summary>
        /// Initialisiert und startet den Timer für beliebige Warteorgien mit der Möglichkeit
        /// der Manipulierung des Thread.CurrentThread.
        /// </summary>
        /// <param name="interval">Das Interval, in dem der Timer die Manipulierung zulässt.</param>
        /// <param name="maxCount">Die maximale Anzahl der Manipulierungsmöglichkeiten durch den Timer.</param>
        internal void Sleep(double interval, int maxCount)
        {
            this.Start(interval, maxCount);

            // The loop checks for the end only every 100 ms, so Sleep returns up to about 100 ms
            // after the main timer has stopped. The helper timer ticks on a pool thread, so with
            // it the calling thread itself processes the pending messages on each pass.
            while (this.IsEnabled)
            {
                Thread.Sleep(100);
                if (this._useStepTimer)
                    Application.DoEvents();
            }
            // The main timer is normally already stopped here; this call also stops the helper
            // timer.
            this.Stop();
        }
    }
}
