/*
 * Checks the program from its real start: a wrong sign-in, then a role's sign-in, then the
 * embedded child forms, each waited for through the shared TestEnv helpers. A last test calls the
 * User account methods directly, with no window open.
 */
using ElroRa.Models;
using ElroRa.RJControls;
using ElroRa.TestAndDemo;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>The program's start against the sign-in stand-in (stubs/Server/data/users.json, roles.json).</summary>
    public class StartTests
    {
        [Fact]
        public void SignInShowsRoleButtonsAndEachOpensItsFormInsideTheMainWindow()
        {
            var program = TestEnv.StartProgram();
            var login = TestEnv.WaitForForm<FormLogin>();

            // After a wrong password the login form must be visible again, with no signed-in user
            // and its single button enabled, before the second sign-in is sent.
            TestEnv.SignIn(login, "admin", "wrong");
            var message = TestEnv.WaitForForm<Form>(f => f.Text == "Giriş Başarısız");
            TestEnv.OnUi(message, message.Close);
            TestEnv.WaitForForm<FormLogin>(f => f.Visible && f.LoggedInUser == null && TestEnv.All<RJButton>(f).Single().Enabled);

            TestEnv.SignIn(login, "uzman", "uzman123");
            // The main window can exist before its role buttons show, so the wait holds until at
            // least one button is visible.
            var main = TestEnv.WaitForForm<FormMain>(f => TestEnv.All<RJButton>(f).Any(b => b.Visible));
            var visible = TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Where(b => b.Visible).Select(b => b.Name).ToArray());
            // Names come from All in depth-first control order, so this checks both which buttons
            // the "uzman" role gets and their order.
            Assert.Equal(new[] { "btnFormPat", "btnDownloadPdf", "btnUpdateInfo" }, visible);

            foreach (var name in new[] { "btnFormPat", "btnDownloadPdf" })
            {
                TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == name).PerformClick());
                var child = TestEnv.WaitForForm<ElroRa.RJForms.RJChildForm>(f => f.Parent != null && f.Visible);
                // An embedded child is not top-level and sits inside the main window's control
                // tree; a separate window would fail here.
                Assert.True(TestEnv.OnUi(main, () => !child.TopLevel && main.Contains(child)));
            }
            TestEnv.OnUi(main, main.Close);
            // Closing the main window must end Main, so the program thread finishes within 20
            // seconds.
            Assert.True(program.Join(20000));
        }

        [Fact]
        public void AdminOpensEveryChildForm()
        {
            var program = TestEnv.StartProgram();
            TestEnv.SignIn(TestEnv.WaitForForm<FormLogin>(), "admin", "admin123");
            // Admin is expected to get seven buttons: the six child forms below plus
            // btnUpdateInfo.
            var main = TestEnv.WaitForForm<FormMain>(f => TestEnv.All<RJButton>(f).Count(b => b.Visible) == 7);
            foreach (var type in new[] { typeof(FormChrome), typeof(FormWeb2), typeof(FormPat), typeof(FormTermalKamera), typeof(DownloadPdf), typeof(FormUserControls) })
            {
                // The button name is built from the form type, e.g. typeof(FormPat) gives
                // "btnFormPat".
                string name = "btn" + type.Name;
                TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == name).PerformClick());
                // Matching on the exact type keeps a child opened in an earlier round from being
                // taken for this one.
                TestEnv.WaitForForm<ElroRa.RJForms.RJChildForm>(f => f.GetType() == type && main.Contains(f) && f.Visible);
            }
            TestEnv.OnUi(main, () => TestEnv.All<RJButton>(main).Single(b => b.Name == "btnUpdateInfo").PerformClick());
            // UpdateInfoForm is waited for as a window of its own and closed before the main
            // window.
            var info = TestEnv.WaitForForm<UpdateInfoForm>(f => f.Visible);
            TestEnv.OnUi(info, info.Close);
            TestEnv.OnUi(main, main.Close);
            Assert.True(program.Join(20000));
        }

        [Fact]
        public async Task UserAccountCallsReadAndUpdateTheUsers()
        {
            var users = await User.GetUsersAsync();
            Assert.Contains(users, u => u.Username == "uzman" && u.Role == "uzman" && u.Id == 2);

            // Sets a new password and then signs in with it. The later update restores "uzman123",
            // which the sign-in tests use.
            Assert.True(await User.UpdateUserAsync(new User { Username = "uzman", Email = "yeni@example.com", Password = "yeni123" }));
            Assert.NotNull(await User.LoginAsync("uzman", "yeni123", ""));
            Assert.True(await User.UpdateUserAsync(new User { Username = "uzman", Password = "uzman123" }));
        }
    }
}
