/*
 * Opens the game's main window for a test after setting the shared user settings to fixed values.
 * It lets a test write the board straight into FN's static fields, press board spots by calling
 * the pitch control's protected mouse handlers, and answer modal forms through timers that tick on
 * the window's thread. The constructor saves every settings property before changing any, and
 * Dispose writes those values back and saves them, so one test's choices do not carry into the
 * next. FN and Settings.Default are static and shared, which is why parallel tests are turned off
 * for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rad_Muehle.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Rad_Muehle.Tests
{
    /// <summary>
    /// Opens the main window as Program does, on a board the test sets up, and puts the settings
    /// back when it is disposed.
    /// </summary>
    internal sealed class GameWindow : IDisposable
    {
        /// <summary>
        /// Each settings property's value, by name, as it was before the test changed anything;
        /// Dispose restores from here.
        /// </summary>
        private readonly Dictionary<string, object> _saved = new Dictionary<string, object>();
        /// <summary>
        /// Every timer made by After, kept so that Dispose can dispose them and no pending answer
        /// ticks after the test.
        /// </summary>
        private readonly List<Timer> _timers = new List<Timer>();
        internal readonly RadMuehleWindow Window;

        /// <summary>
        /// configure runs after the fixed values below, so a test only overrides what it names:
        /// player always begins, no ring mills, skill level 1, TurnIndicator 0.
        /// </summary>
        internal GameWindow(Action<Settings> configure = null)
        {
            Settings settings = Settings.Default;
            // The snapshot is taken before any assignment, so it holds the user's values and not
            // the test defaults.
            foreach (SettingsProperty property in settings.Properties)
                _saved[property.Name] = settings[property.Name];
            settings.SaveWinPos = false;
            settings.GameStart = (int)GameStart.PlayerAlways;
            settings.MillWheelCircuit = false;
            settings.SkillLevel = 1;
            settings.TurnIndicator = 0;
            configure?.Invoke(settings);
            // FN keeps the opener of the next game for the whole run; a new window starts afresh.
            typeof(FN).GetField("_computerBegins", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, settings.GameStart == (int)GameStart.ComputerAlways);
            // Resets every entry of FN.Field to its default before the window is built, so tokens
            // from the previous test do not show up.
            Array.Clear(FN.Field, 0, FN.Field.Length);
            Window = new RadMuehleWindow();
            Window.Show();
            // Pumps the pending messages so the window is shown and laid out before the test
            // starts clicking.
            Application.DoEvents();
        }

        /// <summary>The board as Storage writes it: 'I' player, 'G' computer, '0' empty, spot 1 first.</summary>
        internal string Board
        {
            // Reads spots 1 to 9, leaving index 0 of FN.Field unused; player tokens on 1 and 2 and
            // a computer token on 4 give "II0G00000".
            get { return new string(Enumerable.Range(1, 9).Select(spot => FN.Field[spot] == FieldKind.Player ? FN.OWN_FIELD : FN.Field[spot] == FieldKind.Computer ? FN.OPPONENT_FIELD : FN.EMPTY_FIELD).ToArray()); }
            set
            {
                // The string must hold at least nine characters; character spot-1 belongs to spot.
                for (int spot = 1; spot <= 9; spot++)
                    FN.Field[spot] = value[spot - 1] == FN.OWN_FIELD ? FieldKind.Player : value[spot - 1] == FN.OPPONENT_FIELD ? FieldKind.Computer : FieldKind.Empty;
                // The set board becomes the only stored position, which is what the tests check
                // with Assert.Single(FN.Storage).
                FN.Storage.Clear();
                FN.Storage.Add(value.ToCharArray());
                FN.EnableMenu();
                Window.ctlPitch.Refresh();
            }
        }

        internal void Mouse(string action, int spot)
        {
            // Aims at the spot's FieldX/FieldY plus 25 on both axes, the same point YellowSpots
            // reads as the spot's centre; FieldX 100 gives x 125.
            var args = new MouseEventArgs(MouseButtons.Left, 1, FN.FieldX[spot] + 25, FN.FieldY[spot] + 25, 0);
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so reflection calls
            // them on ctlPitch directly; the handlers run synchronously, and the real cursor plays
            // no part.
            typeof(Control).GetMethod("OnMouse" + action, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window.ctlPitch, new object[] { args });
        }

        internal void Click(int spot)
        {
            // A click is a press and a release on the same spot.
            Mouse("Down", spot);
            Mouse("Up", spot);
        }

        internal void Drag(int from, int to)
        {
            // A drag presses on the source spot, moves to the target, and releases there.
            Mouse("Down", from);
            Mouse("Move", to);
            Mouse("Up", to);
        }

        /// <summary>Does the next thing a test waits for on the window's thread, as a user would.</summary>
        internal void After(int milliseconds, Func<bool> action)
        {
            // This is a Windows Forms timer, so it only ticks while messages are pumped, such as
            // inside a modal dialog's loop or the window's own waits.
            var timer = new Timer { Interval = milliseconds };
            timer.Tick += delegate
            {
                // A false result leaves the timer running, so the action is tried again after each
                // interval until it reports success.
                if (action())
                    timer.Stop();
            };
            _timers.Add(timer);
            timer.Start();
        }

        /// <summary>Answers the next modal form (a question or a dialog) that opens.</summary>
        internal void Answer(Action<Form> answer)
        {
            After(50, () =>
            {
                // No modal form yet means the attempt returns false and is repeated 50 ms later.
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (modal == null)
                    return false;
                answer(modal);
                return true;
            });
        }

        internal void Answer(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value to
            // the code that opened it.
            Answer(form => form.DialogResult = result);
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls as well, and Single throws when the name matches none or
            // more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            // The timers go first, so none can fire against a window that is being disposed.
            foreach (Timer timer in _timers)
                timer.Dispose();
            // Some tests close the window themselves, for example through Exit or by answering No
            // after a win.
            if (!Window.IsDisposed)
                Window.Dispose();
            foreach (KeyValuePair<string, object> value in _saved)
                Settings.Default[value.Key] = value.Value;
            // Save persists the restored values, because tests such as Exit call Save or Reload on
            // the shared settings.
            Settings.Default.Save();
        }
    }
}
