using System.Drawing;
using ElroRa.RJControls;
using ElroRa.Settings;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>The first commit's own controls, as their code says.</summary>
    public class UiTests
    {
        [Fact]
        public void MenuIconBadgeShowsCountCapsAt99AndStaysAtTheRightEdge()
        {
            var icon = new RJMenuIconWithNotification { Width = 40 };
            var badge = icon.Controls.OfType<Label>().Single();
            Assert.False(badge.Visible);

            icon.ShowNotification(150);
            Assert.Equal("99+", badge.Text);
            icon.ShowNotification(7);
            Assert.Equal("7", badge.Text);
            Assert.Equal(20, badge.Left);

            icon.Width = 60;
            Assert.Equal(40, badge.Left);
            icon.HideNotification();
            Assert.False(icon.Controls[0].Visible);
        }

        [Fact]
        public void ControlsTakeTheThemeColoursWhenCreated()
        {
            UIAppearance.Theme = UITheme.Dark;
            try
            {
                var list = new RJCheckedListBox();
                Assert.Equal(UIAppearance.BackgroundColor, list.BackColor);
                Assert.Equal(UIAppearance.TextColor, list.ForeColor);

                using (var form = new Form())
                {
                    var themed = new RJPanel { BackColor = Color.Red };
                    var custom = new RJPanel { BackColor = Color.Red, Customizable = true };
                    form.Controls.Add(themed);
                    form.Controls.Add(custom);
                    Assert.NotEqual(IntPtr.Zero, themed.Handle);
                    Assert.NotEqual(IntPtr.Zero, custom.Handle);
                    Assert.Equal(UIAppearance.ItemBackgroundColor, themed.BackColor);
                    Assert.Equal(Color.Red, custom.BackColor);
                }
            }
            finally
            {
                UIAppearance.Theme = UITheme.Light;
            }
        }
    }
}
