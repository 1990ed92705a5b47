using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms and libgdiplus crash when two tests open windows on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SlideshowFormTests
{
    private static void PumpFor(int milliseconds, Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds && !done())
        {
            Application.DoEvents();
        }
    }

    [Fact]
    public void IntroDisposesEachShownFrameAndEndsWithOnePanel()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        // Presses OK on the message box that the constructor shows.
        Timer closeMessageBox = new Timer { Interval = 100 };
        closeMessageBox.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is SlideshowForm)).ToList().ForEach(f => f.Close());
        closeMessageBox.Start();
        using (SlideshowForm form = new SlideshowForm())
        {
            closeMessageBox.Dispose();
            PictureBox picture = (PictureBox)form.Controls.Find("pictureBox1", false).Single();
            form.Show();
            PumpFor(10000, () => picture.Image != null);
            Image first = picture.Image;
            PumpFor(10000, () => picture.Image != first);
            Assert.Throws<ArgumentException>(() => first.Width);

            // Skips the remaining frames; the panel timer then ticks every 5 s.
            typeof(SlideshowForm).GetField("connectCounter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 6517);
            PumpFor(12000, () => false);
            Assert.Single(form.Controls.OfType<FolderListPanel>());
        }
    }
}
