using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elledor.Common.Startup
{
    /// <summary>
    /// A borderless splash screen, centred and sized to its image, that closes by itself after a
    /// short display or on a click.
    /// </summary>
    public class SplashBox : Form
    {
        private const int DisplayMilliseconds = 3000;

        private readonly Timer _CloseTimer = new Timer();

        public SplashBox(StartupMessage message, Image image)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImage = image;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = image.Size;
            Controls.Add(message);
            Click += CloseSplash;
            message.Click += CloseSplash;
            _CloseTimer.Interval = DisplayMilliseconds;
            _CloseTimer.Tick += CloseSplash;
            _CloseTimer.Start();
        }

        private void CloseSplash(object sender, EventArgs e)
        {
            _CloseTimer.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _CloseTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
