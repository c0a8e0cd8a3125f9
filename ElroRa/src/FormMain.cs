using System;
using System.Drawing;
using System.Windows.Forms;
using ElroRa.Models;
using ElroRa.RJControls;
using ElroRa.RJForms;
using ElroRa.TestAndDemo;
using Microsoft.Extensions.DependencyInjection;

namespace ElroRa
{
    /// <summary>
    /// Main window: one button per child form, shown by the button names the user's role may see;
    /// a child form opens inside the window.
    /// </summary>
    public class FormMain : Form
    {
        private readonly User user;
        private readonly FlowLayoutPanel pnlMenu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 200, FlowDirection = FlowDirection.TopDown };
        private readonly Panel pnlDesktop = new Panel { Dock = DockStyle.Fill };
        private RJChildForm activeChildForm;

        public FormMain(User user, IServiceProvider services)
        {
            this.user = user;
            Text = "CalsaRix - " + user.Username;
            ClientSize = new Size(1500, 900);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(pnlDesktop);
            Controls.Add(pnlMenu);

            AddButton("btnFormChrome", "Chrome İşlemleri", () => OpenChildForm(services.GetRequiredService<FormChrome>()));
            AddButton("btnFormWeb2", "Web İşlemleri", () => OpenChildForm(new FormWeb2()));
            AddButton("btnFormPat", "Pat İşlemleri", () => OpenChildForm(new FormPat(user)));
            AddButton("btnFormTermalKamera", "Termal Kamera", () => OpenChildForm(new FormTermalKamera()));
            AddButton("btnDownloadPdf", "PDF Düzenleme", () => OpenChildForm(new DownloadPdf()));
            AddButton("btnFormUserControls", "Kontroller", () => OpenChildForm(new FormUserControls()));
            AddButton("btnUpdateInfo", "Güncelleme Bilgisi", () => new UpdateInfoForm().Show(this));
            Load += FormMain_Load;
        }

        private void AddButton(string name, string text, Action open)
        {
            var button = new RJButton { Name = name, Text = text, Size = new Size(190, 40), Visible = false };
            button.Click += (s, e) => open();
            pnlMenu.Controls.Add(button);
        }

        private async void FormMain_Load(object sender, EventArgs e)
        {
            var visibleButtons = await User.GetVisibleButtonsForRoleAsync(user.Role);
            foreach (Control button in pnlMenu.Controls)
            {
                button.Visible = visibleButtons.Contains(button.Name);
            }
        }

        private void OpenChildForm(RJChildForm childForm)
        {
            activeChildForm?.Close();
            activeChildForm = childForm;
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            pnlDesktop.Controls.Add(childForm);
            childForm.Show();
        }
    }
}
