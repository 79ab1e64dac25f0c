using System;
using System.Windows.Forms;
using Audio;
using OpenGL;

namespace BlackBox
{
    /// <summary>
    /// Plays the given file through BASS and draws, about 25 times a second, a turning star whose
    /// size follows the level of the sound.
    /// </summary>
    internal class MainForm : Form
    {
        private readonly string fileToPlay;
        private readonly Timer timer = new Timer();
        private int dc, rc;
        private double angle = 0;

        public MainForm(string file)
        {
            fileToPlay = file;
            Text = "BlackBox";
            timer.Interval = 40;
            timer.Tick += (sender, e) => DrawFrame();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dc = GL.GetDC((int)Handle);
            GL.SetupPixelFormat(dc);
            rc = GL.wglCreateContext(dc);
            GL.wglMakeCurrent(dc, rc);
            GL.glEnable(GL.GL_DEPTH_TEST);
            GL.glShadeModel(GL.GL_SMOOTH);
            BASS.FileToPlay = fileToPlay;
            BASS.PlayStream(Handle);
            timer.Start();
        }

        // The picture covers the whole client area, so no background is painted over it.
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private void DrawFrame()
        {
            uint level = BASS.ChannelGetLevel(BASS.Channel);
            double size = 0.3 + 0.7 * Math.Max(level & 0xFFFF, level >> 16) / 32768;

            GL.glViewport(0, 0, ClientSize.Width, ClientSize.Height);
            GL.glMatrixMode(GL.GL_PROJECTION);
            GL.glLoadIdentity();
            GL.gluPerspective(GL.Fovy, (double)ClientSize.Width / Math.Max(1, ClientSize.Height), 1, 200);
            GL.glMatrixMode(GL.GL_MODELVIEW);
            GL.glLoadIdentity();
            // At a field of view of GL.Fovy degrees, this distance frames a shape of size 1.
            GL.gluLookAt(0, 0, 100, 0, 0, 0, 0, 1, 0);
            GL.glClear(GL.GL_COLOR_BUFFER_BIT | GL.GL_DEPTH_BUFFER_BIT);

            angle += 3;
            GL.glRotated(angle, 0, 0, 1);
            GL.glBegin(GL.GL_TRIANGLE_FAN);
            GL.glColor3ub(255, 255, 255);
            GL.glVertex3d(0, 0, 0);
            for (int i = 0; i <= 10; i++)
            {
                double a = i * Math.PI / 5, r = i % 2 == 0 ? size : size / 2;
                GL.glColor3ub((byte)(128 + 127 * Math.Cos(a)), (byte)(128 + 127 * Math.Sin(a)), 64);
                GL.glVertex3d(r * Math.Cos(a), r * Math.Sin(a), 0);
            }
            GL.glEnd();
            GL.wglSwapBuffers(dc);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            BASS.StreamFree();
            BASS.Free();
            GL.wglMakeCurrent(0, 0);
            GL.wglDeleteContext(rc);
            base.OnFormClosed(e);
        }
    }
}
