/*
 * Drives the application's main window through startup and its menu on the shared UI thread,
 * checking which window is on top at each timer tick. Each test passes RunMainWindow a step
 * delegate that looks at the last entry of Application.OpenForms, records what it saw and returns
 * true once its checks are done. RunMainWindow then closes every remaining window and rethrows any
 * assertion failure on the test's own thread. The Controls helper flattens a form's control tree
 * so that steps can find labels and buttons nested inside panels.
 */
using Client.Auth;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace Net2IOTool.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheSplashThenTheMainWindowThenTheConnectDialog()
        {
            // Records each window in the order it first came to the top; the final assertion needs
            // the splash before the connect dialog.
            var seen = new List<string>();
            string host = null;
            RunMainWindow(main =>
            {
                // OpenForms lists forms in the order they were opened, so the last entry is the
                // most recently opened window that is still open.
                Form top = Application.OpenForms.Cast<Form>().Last();
                // The splash is recorded once even if it stays on top for several 100 ms ticks. A
                // splash shown and closed within a single tick would be missed, and the order
                // check would fail.
                if (top is AboutForm && !seen.Contains("splash"))
                {
                    // A splash shows no visible buttons, unlike the about box opened from the menu
                    // in the third test.
                    Assert.DoesNotContain(Controls(top).OfType<Button>(), button => button.Visible);
                    seen.Add("splash");
                }
                if (top is ServerSettingsForm dialog)
                {
                    Assert.True(main.Visible);
                    Assert.Contains(Controls(main).OfType<Label>(), label => label.Text == "GetText42" && label.Visible);
                    // Read before the dialog closes; the final check expects the dialog to start
                    // with the saved Net2Host setting.
                    host = dialog.GetHost();
                    seen.Add("connect");
                    dialog.Close();
                    // Returning true makes RunMainWindow close the remaining windows on the
                    // following ticks.
                    return true;
                }
                return false;
            });
            Assert.Equal(new[] { "splash", "connect" }, seen);
            Assert.Equal(Net2IOTool.Properties.Settings.Default.Net2Host, host);
        }

        [Fact]
        public void OtherVersionsScreenShowsItsSplashThenItsConnectDialog()
        {
            var seen = new List<string>();
            RunMainWindow(main =>
            {
                Form top = Application.OpenForms.Cast<Form>().Last();
                if (top is AboutForm && !seen.Contains("splash"))
                    seen.Add("splash");
                if (top is ServerSettingsForm dialog)
                {
                    Assert.Contains(Controls(main).OfType<Label>(), label => label.Text == "Please connect!" && label.Visible);
                    seen.Add("connect");
                    dialog.Close();
                    return true;
                }
                return false;
            }, () => new Net2IOTool.View.MainForm());
            Assert.Equal(new[] { "splash", "connect" }, seen);
        }

        [Fact]
        public void AboutBoxOpensFromTheMenuWithItsCloseButton()
        {
            bool clicked = false, closedByButton = false;
            RunMainWindow(main =>
            {
                Form top = Application.OpenForms.Cast<Form>().Last();
                if (top is ServerSettingsForm dialog)
                {
                    // The connect dialog is closed first so that the main window's menu can be
                    // used.
                    dialog.Close();
                    MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
                    Assert.Equal("GetText27", menu.Items[0].Text);
                    // BeginInvoke queues the click to run after this tick handler returns, so the
                    // about box does not open inside the step.
                    main.BeginInvoke((Action)(() => menu.Items[1].PerformClick()));
                    clicked = true;
                }
                else if (clicked && top is AboutForm about && about.Visible)
                {
                    // Single fails unless exactly one button is visible. Until the box is seen
                    // closed, the step returns false and polling continues.
                    Controls(about).OfType<Button>().Single(button => button.Visible).PerformClick();
                    closedByButton = !about.Visible;
                    return closedByButton;
                }
                return false;
            });
            Assert.True(closedByButton);
        }

        /// <summary>
        /// Runs the program's main window on a UI thread of its own. Every 100 ms step looks at
        /// the open windows; once it returns true, or fails, the windows are closed. The other
        /// version's screen is run when create is given.
        /// </summary>
        private static void RunMainWindow(Func<Form, bool> step, Func<Form> create = null)
        {
            ExceptionDispatchInfo failure = null;
            UiThread.Run(() =>
            {
                Form main = create == null ? new MainForm() : create();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                bool done = false;
                timer.Tick += (sender, e) =>
                {
                    // Collected on every tick, including after done, so the shutdown branch knows
                    // what is still open. Hidden forms and the main window are left out.
                    List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(form => form != main && form.Visible).ToList();
                    // Shutdown closes one window per tick, newest first. It stops the timer on the
                    // tick that closes the main window, which ends Application.Run below.
                    if (done)
                    {
                        // Closes what is still open, the main window last.
                        timer.Enabled = dialogs.Count > 0;
                        (dialogs.Count > 0 ? dialogs.Last() : main).Close();
                        return;
                    }
                    // A failed assertion does not leave the tick handler. It is captured with its
                    // stack trace and ends the run like a true result, then rethrown at the bottom
                    // once UiThread.Run has returned.
                    try
                    {
                        done = step(main);
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                        done = true;
                    }
                };
                timer.Start();
                // Blocks this UI-thread work item until the main window closes. UiThread.Run waits
                // for that and fails after 60 seconds if the windows never close.
                Application.Run(main);
                timer.Dispose();
            });
            failure?.Throw();
        }

        /// <summary>
        /// Depth-first and lazy: each control is yielded before its own children, so a button
        /// inside a panel is reached right after that panel.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }
    }
}
