// Stand-in for PascalABC.NET's GraphABC unit, on Windows Forms: only the members src/Program.cs calls.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
    public static class GraphABC
    {
        public static Color clWhite = Color.White;
        static Random random = new Random();
        static object sync = new object();
        static Form form;
        static Bitmap picture;
        static Color brushColor = Color.White;
        static bool locked, dirty;

        public static void __InitModule__()
        {
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                form = new Form { BackColor = Color.White };
                picture = new Bitmap(1, 1);
                CopyPicture(form.ClientSize);
                form.Paint += (s, e) => { lock (sync) e.Graphics.DrawImageUnscaled(picture, 0, 0); };
                form.Shown += (s, e) => shown.Set();
                var timer = new System.Windows.Forms.Timer { Interval = 10, Enabled = true };
                timer.Tick += (s, e) => { if (dirty) { dirty = false; form.Invalidate(); } };
                Application.Run(form);
                Environment.Exit(0);
            });
            thread.IsBackground = true;
            thread.Start();
            shown.WaitOne();
        }

        static void CopyPicture(Size size)
        {
            lock (sync)
            {
                var old = picture;
                picture = new Bitmap(size.Width, size.Height);
                using (var g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.DrawImageUnscaled(old, 0, 0);
                }
            }
        }

        static void SetWindowSize(Size size)
        {
            CopyPicture(size);
            form.Invoke((Action)(() => form.ClientSize = size));
        }

        public static void SetWindowWidth(int width) => SetWindowSize(new Size(width, picture.Height));

        public static void SetWindowHeight(int height) => SetWindowSize(new Size(picture.Width, height));

        public static void SetWindowIsFixedSize(bool isFixed) => form.Invoke((Action)(() =>
        {
            form.FormBorderStyle = isFixed ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable;
            form.MaximizeBox = !isFixed;
        }));

        public static void SetBrushColor(Color color) => brushColor = color;

        public static void FillCircle(int x, int y, int r)
        {
            lock (sync)
                using (var g = Graphics.FromImage(picture))
                using (var brush = new SolidBrush(brushColor))
                    g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
            if (!locked)
                Redraw();
        }

        public static void LockDrawing() => locked = true;

        public static void Redraw() => dirty = true;

        public static Color clRandom() => Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
    }
}
