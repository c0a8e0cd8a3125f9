using System;
using System.Drawing;
using System.Windows.Forms;
using ElroRa.Models;
using ElroRa.RJControls;

namespace ElroRa
{
    /// <summary>
    /// Sign-in window: goes on only with the User that User.LoginAsync returns, which shows the failure
    /// messages itself.
    /// </summary>
    public class FormLogin : Form
    {
        private readonly RJTextBox txtUsername = new RJTextBox { PlaceHolderText = "Kullanıcı adı", Location = new Point(30, 30), Width = 260 };
        private readonly RJTextBox txtPassword = new RJTextBox { PlaceHolderText = "Şifre", PasswordChar = true, Location = new Point(30, 80), Width = 260 };
        private readonly RJButton btnLogin = new RJButton { Text = "Giriş", Location = new Point(30, 130), Size = new Size(260, 40) };

        public User LoggedInUser { get; private set; }

        public FormLogin()
        {
            Text = "CalsaRix - Giriş";
            ClientSize = new Size(320, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { txtUsername, txtPassword, btnLogin });
            AcceptButton = btnLogin;
            btnLogin.Click += btnLogin_Click;
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            btnLogin.Enabled = false;
            string cpuId;
            try
            {
                cpuId = User.GetCpuId();
            }
            catch (NotImplementedException)
            {
                // Mono has no WMI.
                cpuId = string.Empty;
            }

            LoggedInUser = await User.LoginAsync(txtUsername.Text, txtPassword.Text, cpuId);
            btnLogin.Enabled = true;
            if (LoggedInUser != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
