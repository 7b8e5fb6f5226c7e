/*
 * Animates a ball bouncing inside a fixed-size GraphABC window. Main initializes the runtime
 * modules once, then RunAnimation sizes the window, seeds the shared static ball and loops forever
 * calling render_ball, which erases, bounces, moves and redraws it. All state lives in the static
 * ball struct, so each frame builds on the position and speeds the previous frame left.
 */
using System;
using GraphABC;
using PABCSystem;

namespace BallBounce
{
    [ReferencedUnits(4, "\u0010__RedirectIOMode\u0008GraphABC\nPABCSystem\u000EPABCExtensions")]
    public class Program
    {
        public const int screen_width = 170;
        public const int screen_height = 150;

        public static System.Drawing.Color background_color;
        public const int ball_radius = 10;
        /// <summary>
        /// Static field of a struct type: render_ball changes its fields in place, so the updates
        /// persist between frames.
        /// </summary>
        public static ball_rec ball;
        public static bool ModulesInitialized;

        public static void Main()
        {
            InitializeModules();
            SetBackgroundColor();
            RunAnimation();
            PABCSystem.PABCSystem.__FinalizeModule__();
        }

        public static void SetScreenSettings()
        {
            GraphABC.GraphABC.SetWindowWidth(screen_width);
            GraphABC.GraphABC.SetWindowHeight(screen_height);
            GraphABC.GraphABC.SetWindowIsFixedSize(true);
        }

        public static void render_ball()
        {
            GraphABC.GraphABC.SetBrushColor(GraphABC.GraphABC.clWhite);
            // Erase the previous frame's ball with white, using a radius one larger than
            // ball_radius so its edge is covered too.
            GraphABC.GraphABC.FillCircle(ball.X, ball.Y, 11);
            // Edge test uses the position before this frame's move: starting at X=50 with speed 2,
            // X reaches 160, where 160+10 >= 170 flips the speed to -2.
            if (ball.X - ball_radius <= 0 ||
            ball.X + ball_radius >= screen_width)
            {
                ball.HorizontalSpeed = -ball.HorizontalSpeed;
                ball.color = GraphABC.GraphABC.clRandom();
            }
            if (ball.Y - ball_radius <= 0 ||
            	ball.Y + ball_radius >= screen_height)
            {
                ball.VerticalSpeed = -ball.VerticalSpeed;
                ball.color = GraphABC.GraphABC.clRandom();
            }
            ball.X += ball.HorizontalSpeed;
            ball.Y += ball.VerticalSpeed;
            GraphABC.GraphABC.SetBrushColor(ball.color);
            GraphABC.GraphABC.FillCircle(ball.X, ball.Y, ball_radius);
            GraphABC.GraphABC.Redraw();
        }
        public static void RunAnimation()
        {
            // Drawing goes to a buffer after this, so each frame appears only when render_ball
            // calls Redraw.
            GraphABC.GraphABC.LockDrawing();
            SetScreenSettings();
            ball.X = 50;
            ball.Y = 70;
            // Starting speeds move the ball 2 right and 1 down per frame.
            ball.HorizontalSpeed = 2;
            ball.VerticalSpeed = 1;
            ball.color = GraphABC.GraphABC.clRandom();

            while (true)
            {
                render_ball();
                // Pause between frames reuses ball_radius, 10, as the delay.
                PABCSystem.PABCSystem.Sleep(ball_radius);
            }
        }

        public static void InitializeModules()
        {
            // Flag is set before the config entries are added, so repeated calls skip the whole
            // block.
            if (!ModulesInitialized)
            {
                ModulesInitialized = true;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
            
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                GraphABC.GraphABC.__InitModule__();
                PABCSystem.PABCSystem.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }
        }

        public static void SetBackgroundColor()
        {
            background_color = GraphABC.GraphABC.clWhite;
            ball.Reset();
        }
    }
    
    public struct ball_rec
    {
        public int X;
        public int Y;
        public int HorizontalSpeed;
        public int VerticalSpeed;
        public System.Drawing.Color color;
        public void Reset()
        {
        }
        public void Step()
        {
        }
        /// <summary>
        /// Equal only when position, both speeds and color all match; != below returns the exact
        /// opposite.
        /// </summary>
        public static Boolean operator ==(ball_rec a, ball_rec b)
        {
            if (a.X != b.X) return false;
            if (a.Y != b.Y) return false;
            if (a.HorizontalSpeed != b.HorizontalSpeed) return false;
            if (a.VerticalSpeed != b.VerticalSpeed) return false;
            if (a.color != b.color) return false;
            return true;
        }
        public static Boolean operator !=(ball_rec a, ball_rec b)
        {
            if (a.X != b.X) return true;
            if (a.Y != b.Y) return true;
            if (a.HorizontalSpeed != b.HorizontalSpeed) return true;
            if (a.VerticalSpeed != b.VerticalSpeed) return true;
            if (a.color != b.color) return true;
            return false;
        }
    }
}
