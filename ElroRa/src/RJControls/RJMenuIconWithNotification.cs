/*
 * Shows a menu icon with a small red badge label in its top-right corner for a notification text
 * or count. The badge is created hidden and added as a child control in the constructor. It is
 * moved back to the right edge on every resize and each time a notification is shown. Hiding it
 * only clears visibility, so the last text stays.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElroRa.RJControls
{
    public class RJMenuIconWithNotification : RJMenuIcon
    {
        private Label notificationLabel;

        public RJMenuIconWithNotification()
        {
            InitializeNotificationLabel();
            // Keeps the badge anchored to the right edge when the control's width changes.
            this.Resize += (s, e) => UpdateNotificationPosition();
        }

        private void InitializeNotificationLabel()
        {
            notificationLabel = new Label();
            notificationLabel.Size = new Size(20, 20);
            notificationLabel.BackColor = Color.Red;
            notificationLabel.ForeColor = Color.White;
            notificationLabel.TextAlign = ContentAlignment.MiddleCenter;
            notificationLabel.Font = new Font("Arial", 10, FontStyle.Bold);
            notificationLabel.Visible = false;
            this.Controls.Add(notificationLabel);
            UpdateNotificationPosition();
        }

        public void ShowNotification(string text)
        {
            notificationLabel.Text = text;
            notificationLabel.Visible = true;
            UpdateNotificationPosition();
        }

        public void ShowNotification(int count)
        {
            // Counts above 99 are capped as "99+": 150 shows "99+", 7 shows "7". Negative counts
            // are shown unchanged.
            if (count > 99)
                notificationLabel.Text = "99+";
            else
                notificationLabel.Text = count.ToString();
            notificationLabel.Visible = true;
            UpdateNotificationPosition();
        }

        public void HideNotification()
        {
            notificationLabel.Visible = false;
        }

        private void UpdateNotificationPosition()
        {
            // Places the 20-pixel-wide badge flush with the top-right corner: on a 60-wide control
            // it lands at x = 40, y = 0.
            notificationLabel.Location = new Point(this.Width - notificationLabel.Width, 0);
        }

        public Color NotificationBackColor
        {
            get { return notificationLabel.BackColor; }
            set { notificationLabel.BackColor = value; }
        }

        public Color NotificationForeColor
        {
            get { return notificationLabel.ForeColor; }
            set { notificationLabel.ForeColor = value; }
        }
    }
}
