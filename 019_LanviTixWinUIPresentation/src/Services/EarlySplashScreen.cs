/*
 * Shows a borderless, topmost, centered image window on a background STA thread with its own
 * WinForms message loop. Show starts that thread at most once at a time. Close waits until the
 * window handle exists or the loop has ended, then asks the loop to exit. A lock guards the shared
 * thread and form references, and a manual-reset event signals readiness.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using LanviTix.WinUI.Presentation;

namespace LanviTix.WinUI.Presentation.Services;

// Owns its own STA thread + Application pump.
internal static partial class EarlySplashScreen
{
    public static void Show()
    {
        lock (_gate)
        {
            // While a pump thread is alive, a second call does nothing.
            if (_thread != null) return;
            // Reset before starting, so Close waits for this run's window and not for an earlier
            // signal.
            _formReady.Reset();
            _thread = new Thread(RunPump) { IsBackground = true, Name = "EarlySplash" };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }
    }

    public static void Close()
    {
        try
        {
            // The finally block in RunPump sets the event even when startup fails, so a failed
            // launch still releases this wait.
            _formReady.Wait();

            Form? form;
            lock (_gate) { form = _form; }
            if (form is null) return;
            if (!form.IsHandleCreated || form.IsDisposed) return;

            // Form calls belong on the pump thread, so BeginInvoke queues ExitThread there to end
            // Application.Run.
            form.BeginInvoke(new Action(() => System.Windows.Forms.Application.ExitThread()));
        }
        catch
        {
            // Best-effort — window may have crashed at launch.
        }
    }

    private static void RunPump()
    {
        try
        {
            var image = LoadSplashImage();

            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = image.Size,
                BackColor = Color.Black,
            };

            var pictureBox = new PictureBox
            {
                Dock = DockStyle.Fill,
                SizeMode = PictureBoxSizeMode.Normal,
                Image = image,
            };
            form.Controls.Add(pictureBox);

            form.HandleCreated += (_, _) =>
            {
                lock (_gate) { _form = form; }
                // Signal only once the handle exists, because BeginInvoke needs one.
                _formReady.Set();
            };

            form.FormClosed += (_, _) =>
            {
                lock (_gate) { _form = null; }
            };

            System.Windows.Forms.Application.Run(form);
        }
        catch
        {
            // Best-effort — splash must never crash app startup.
        }
        finally
        {
            lock (_gate)
            {
                _form = null;
                _thread = null;
            }
            _formReady.Set();
        }
    }

    private static Image LoadSplashImage()
    {
        var bytes = Convert.FromBase64String(kImage);
        var memoryStream = new MemoryStream(bytes);
        return Image.FromStream(memoryStream);
    }

    private static readonly ManualResetEventSlim _formReady = new(false);
    private static readonly object _gate = new();
}
