/*
 * Runs a bare form with a ListView and a ProgressBar on its own STA thread and builds a UIManager
 * over them. Log lines and progress values sent from the test thread and from inside a UI call
 * must both reach the controls.
 */
using ElroRa.Managers;
using Xunit;

namespace ElroRa.Tests
{
    public class UIManagerTests
    {
        [Fact]
        public void LogLineAndProgressReachTheControlsFromTheUiThreadAndFromAnother()
        {
            Form form = null;
            var ui = new Thread(() =>
            {
                var window = new Form();
                window.Controls.Add(new ListView { View = View.List });
                window.Controls.Add(new ProgressBar { Top = 100 });
                // form is set only in Load, so the test sees it once the message loop is running.
                window.Load += (s, e) => form = window;
                Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // OnUi needs the form's handle, so the test waits for it before touching the controls.
            TestEnv.WaitFor(() => form != null && form.IsHandleCreated);
            var list = TestEnv.All<ListView>(form).Single();
            var bar = TestEnv.All<ProgressBar>(form).Single();
            var manager = new UIManager(list, bar);

            manager.LogMessage("başka iş parçacığından");
            manager.UpdateProgressBar(40);
            // The value is read on the UI thread, right after the call made from the test thread.
            Assert.Equal(40, TestEnv.OnUi(bar, () => bar.Value));
            TestEnv.OnUi(form, () =>
            {
                manager.LogMessage("arayüzden");
                manager.UpdateProgressBar(70);
            });

            Assert.Equal(70, TestEnv.OnUi(bar, () => bar.Value));
            var lines = TestEnv.OnUi(list, () => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            // There must be one line per call, in call order. Only the text after the colon is
            // checked.
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(": başka iş parçacığından", lines[0]);
            Assert.EndsWith(": arayüzden", lines[1]);
            TestEnv.OnUi(form, form.Close);
            Assert.True(ui.Join(20000));
        }
    }
}
