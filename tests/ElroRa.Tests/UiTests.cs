/*
 * Checks RJ controls on their own, without starting the program: the menu icon's count badge,
 * whether the checked list draws its rows inside its border, and how controls take theme colours.
 */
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
            // The badge is the icon's only Label, and it starts hidden.
            Assert.False(badge.Visible);

            // 150 is over 99, so the badge shows "99+". A count of 7 is shown as it is.
            icon.ShowNotification(150);
            Assert.Equal("99+", badge.Text);
            icon.ShowNotification(7);
            Assert.Equal("7", badge.Text);
            // With Width 40 the badge sits at 20, and at Width 60 it sits at 40. It stays 20
            // pixels from the right edge and follows a resize.
            Assert.Equal(20, badge.Left);

            icon.Width = 60;
            Assert.Equal(40, badge.Left);
            icon.HideNotification();
            Assert.False(icon.Controls[0].Visible);
        }

        [Fact]
        public void CheckedListShowsItsItemsInsideItsBorder()
        {
            using (var form = new Form { ClientSize = new Size(200, 100) })
            {
                var list = new RJCheckedListBox { Bounds = new Rectangle(0, 0, 200, 100), BorderColor = Color.Red, _Customizable = true };
                list.Items.Add("Form A", true);
                form.Controls.Add(list);
                form.Show();
                // DoEvents lets the shown form lay out and paint before the list is drawn to the
                // bitmap.
                Application.DoEvents();
                using (var bitmap = new Bitmap(200, 100))
                {
                    list.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 100));
                    // Pixel (0, 50), at the middle of the left edge, must be the red border.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 50).ToArgb());
                    // The first row's check box and text stand on the background.
                    var background = list.BackColor.ToArgb();
                    // Scanning x 2 to 101 and y 2 to 15 must find at least one pixel that is not
                    // the background, which is the first row drawn inside the border.
                    Assert.Contains(Enumerable.Range(2, 100).SelectMany(x => Enumerable.Range(2, 14).Select(y => bitmap.GetPixel(x, y).ToArgb())), p => p != background);
                }
            }
        }

        [Fact]
        public void ControlsTakeTheThemeColoursWhenCreated()
        {
            // Theme is static and shared by every control. The finally block sets Light again so
            // later tests start from it.
            UIAppearance.Theme = UITheme.Dark;
            try
            {
                var list = new RJCheckedListBox();
                // The colours are checked right after construction, before any handle exists.
                Assert.Equal(UIAppearance.BackgroundColor, list.BackColor);
                Assert.Equal(UIAppearance.TextColor, list.ForeColor);

                using (var form = new Form())
                {
                    var themed = new RJPanel { BackColor = Color.Red };
                    var custom = new RJPanel { BackColor = Color.Red, Customizable = true };
                    form.Controls.Add(themed);
                    form.Controls.Add(custom);
                    // Reading Handle creates it. After that the themed panel's red is replaced by
                    // ItemBackgroundColor, while the Customizable panel keeps red.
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
