/*
 * Runs DesignerSplash's splash screen and about box inside the test process and inspects the forms
 * while they are modal. Each test rewrites the config section beside the assembly, and Dispose
 * puts back the text read in the constructor. WhenShown arms a WinForms timer before the blocking
 * call; its ticks run inside that call's message loop, find the open form, read its label or
 * capture its pixels, and close it so the call can return. The tests then compare text, bounds,
 * colours and the returned status against the configured values or the defaults.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elledor.Common.DesignerSplash;
using Xunit;

namespace Elledor.Tests.ElledorCommonDesignerSplash
{
    /// <summary>
    /// DesignerSplash as a host calls it, reading the config file beside its assembly.
    /// </summary>
    public class DesignerSplashTests : IDisposable
    {
        /// <summary>
        /// The expected background of the splash form; every pixel outside the text area must equal
        /// it.
        /// </summary>
        private static readonly Color Background = Color.FromArgb(24, 28, 40);

        private readonly string _ConfigFile = typeof(DesignerSplash).Assembly.Location + ".config";
        /// <summary>
        /// Holds the config text as found, so Dispose can restore it after tests that rewrite the
        /// file.
        /// </summary>
        private readonly string _Original;

        public DesignerSplashTests()
        {
            _Original = File.ReadAllText(_ConfigFile);
        }

        public void Dispose()
        {
            File.WriteAllText(_ConfigFile, _Original);
        }

        private void WriteSection(string section)
        {
            // Declares the section handler type, then adds the section under test; an empty
            // section string leaves only the declaration.
            File.WriteAllText(_ConfigFile, "<?xml version=\"1.0\"?><configuration><configSections>"
                + "<section name=\"elledor.common.designerSplash\" type=\"Elledor.Common.DesignerSplash.ConfigHandler, Elledor.Common.DesignerSplash\" />"
                + "</configSections>" + section + "</configuration>");
        }

        /// <summary>
        /// Runs inspect on the open form once it is shown, inside the modal loop of the call.
        /// </summary>
        private static void WhenShown(Action<Form> inspect)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while ShowSplash or
            // ShowAbout pumps messages; the 300 ms ticks poll until a form is visible.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // Stopping and disposing before inspect makes inspect run only once, even
                    // though it closes the form.
                    timer.Stop();
                    timer.Dispose();
                    inspect(form);
                }
            };
            timer.Start();
        }

        private static Label Message(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // Searches depth-first: a control that is not a Label is searched through its
                // children, and the first label found is returned.
                Label label = control as Label ?? Message(control);
                if (label != null)
                {
                    return label;
                }
            }
            return null;
        }

        private static Bitmap Capture(Form form)
        {
            // Refresh and DoEvents paint the form before copying, because CopyFromScreen reads the
            // screen itself, so the form must be visible and uncovered.
            form.Refresh();
            Application.DoEvents();
            Rectangle area = form.RectangleToScreen(form.ClientRectangle);
            var bitmap = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            return bitmap;
        }

        [Fact]
        public void SplashClosesByItselfAndReturnsNotLicensed()
        {
            var watch = Stopwatch.StartNew();
            // No WhenShown is armed, so the form must close by itself; the range allows 2 to 20
            // seconds.
            LicenseStatus status = new DesignerSplash().ShowSplash("1.2.3", 0);
            Assert.Equal(LicenseStatus.NotLicensed, status);
            Assert.InRange(watch.ElapsedMilliseconds, 2000, 20000);
            // No form may stay open after the call returns.
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void ConfiguredTextShowsInsideItsAreaOnly()
        {
            // The license path points to a missing file, so the status is NotLicensed; the text
            // settings give a 300 by 60 area at 20, 30, with red text at size 12.
            WriteSection("<elledor.common.designerSplash><license appName=\"Test Product\" path=\"/nonexistent/licence.dat\" />"
                + "<textSettings><area x=\"20\" y=\"30\" width=\"300\" height=\"60\" /><color red=\"255\" green=\"0\" blue=\"0\" /><font size=\"12\" /></textSettings>"
                + "</elledor.common.designerSplash>");
            var textArea = new Rectangle(20, 30, 300, 60);
            Label message = null;
            Bitmap shown = null;
            WhenShown(form =>
            {
                message = Message(form);
                shown = Capture(form);
                form.Close();
            });

            Assert.Equal(LicenseStatus.NotLicensed, new DesignerSplash().ShowSplash("1.2.3", 0));

            // The message lines are the app name, the version and the licence state, joined by
            // newlines.
            Assert.Equal("Test Product\nVersion 1.2.3\nNot licensed", message.Text);
            Assert.Equal(textArea, message.Bounds);
            Assert.Equal(Color.FromArgb(255, 0, 0), message.ForeColor);
            Assert.Equal(12f, message.Font.Size);
            int inside = 0;
            for (int y = 0; y < shown.Height; y++)
            {
                for (int x = 0; x < shown.Width; x++)
                {
                    Color pixel = shown.GetPixel(x, y);
                    // Pixels inside the area are only counted as red text; each pixel outside must
                    // match the background exactly, so text drawn past the area fails.
                    if (textArea.Contains(x, y))
                    {
                        inside += pixel.R > 128 && pixel.G < 100 && pixel.B < 100 ? 1 : 0;
                    }
                    else
                    {
                        Assert.Equal(Background.ToArgb(), pixel.ToArgb());
                    }
                }
            }
            // More than 20 reddish pixels shows that text was actually painted in the area.
            Assert.True(inside > 20, "red text pixels inside the area: " + inside);
        }

        [Theory]
        [InlineData("")]
        [InlineData("<elledor.common.designerSplash><textSettings><area x=\"wide\" /></textSettings></elledor.common.designerSplash>")]
        public void MissingOrInvalidSectionFallsBackToTheDefaults(string section)
        {
            // Both cases, no section or an area with a non-numeric x, fall back to all defaults,
            // including the default app name.
            WriteSection(section);
            Label message = null;
            WhenShown(form =>
            {
                message = Message(form);
                form.Close();
            });

            new DesignerSplash().ShowSplash("2.0", 0);

            Assert.Equal("ID Designer\nVersion 2.0\nNot licensed", message.Text);
            // These are the default text area and the white text colour used when the section is
            // absent or invalid.
            Assert.Equal(new Rectangle(160, 255, 280, 60), message.Bounds);
            Assert.Equal(Color.FromArgb(255, 255, 255), message.ForeColor);
        }

        [Fact]
        public void AboutBoxIsTitledWithTheProductAndClosesWithOk()
        {
            WriteSection("<elledor.common.designerSplash><license appName=\"Test Product\" /></elledor.common.designerSplash>");
            string title = null;
            string text = null;
            WhenShown(form =>
            {
                title = form.Text;
                text = Message(form).Text;
                // Clicking OK is what closes the about box; the form's title is the configured app
                // name.
                form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });

            new DesignerSplash().ShowAbout("3.1");

            Assert.Equal("Test Product", title);
            Assert.Equal("Test Product\nVersion 3.1\nNot licensed", text);
            // OK closed the form, so none remain open.
            Assert.Empty(Application.OpenForms);
        }
    }
}
