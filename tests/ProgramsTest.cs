/*
 * Starts each sample program through its Main under xunit and checks the window it opens.
 * RunWindow hooks Application.Idle so that a check runs once the program's message loop is idle,
 * then closes the window so that Main can return. An exception thrown by a check inside the loop
 * is kept and rethrown after Main returns, so it fails the test. Page and Shown read the page
 * control and its children. The checks cover colours, texts and sizes, the reordering of buttons
 * both on screen and in the FlowPanel's children, the text of a message box, and an eye blink
 * measured from screen pixels.
 */
extern alias AnimationButton;
extern alias ButtonClick;
extern alias HelloWorld;
extern alias MoveButtons;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test runs a program's window loop, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each program through its own EntryPoint.Main and reads the window that opens.</summary>
public class ProgramsTest
{
    /// <summary>Runs the program; once its window is idle, acts on it and closes it.</summary>
    static void RunWindow(Func<string[], int> main, Action<Form> act)
    {
        // An exception thrown inside the Forms loop is captured here rather than left to escape
        // Application.Run; Throw rethrows it with its original stack trace.
        ExceptionDispatchInfo failure = null;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            // Idle fires each time the message queue empties, so the handler removes itself first;
            // without this the check would run again, for example while the message box is open or
            // after the window starts closing.
            System.Windows.Forms.Application.Idle -= idle;
            // The first idle comes after the main window is shown and before any other form opens,
            // so index 0 is that window.
            var window = System.Windows.Forms.Application.OpenForms[0];
            try
            {
                act(window);
            }
            catch (Exception exception)
            {
                failure = ExceptionDispatchInfo.Capture(exception);
            }
            // The window is closed even when the check fails, so that Forms.Application.Run
            // returns; otherwise the test would hang.
            window.Close();
        };
        System.Windows.Forms.Application.Idle += idle;
        Assert.Equal(0, main(new string[0]));
        failure?.Throw();
    }

    /// <summary>
    /// Single fails unless the start page was loaded and added as the window's only control.
    /// </summary>
    static Control Page(Form window) => window.Controls.Cast<Control>().Single();

    /// <summary>What the page shows, from left to right.</summary>
    static Control[] Shown(Form window) => Page(window).Controls.Cast<Control>().OrderBy(item => item.Left).ToArray();

    [Fact]
    public void HelloWorldShowsItsGreetingOnBlanchedAlmond()
    {
        RunWindow(HelloWorld::BootStrapper.EntryPoint.Main, window =>
        {
            Assert.Equal(Color.BlanchedAlmond.ToArgb(), Page(window).BackColor.ToArgb());
            var greeting = Assert.IsType<Label>(Shown(window).Single());
            Assert.Equal("Hello, world!", greeting.Text);
            Assert.Equal(36, greeting.Font.SizeInPoints);
            Assert.True(greeting.Right <= Page(window).ClientSize.Width, "the greeting is wider than the page");
        });
    }

    [Fact]
    public void ButtonClickShowsOnePushMeButtonOnLightCyan()
    {
        RunWindow(ButtonClick::BootStrapper.EntryPoint.Main, window =>
        {
            Assert.Equal(Color.LightCyan.ToArgb(), Page(window).BackColor.ToArgb());
            Assert.Equal("Push Me!", Assert.IsType<Button>(Shown(window).Single()).Text);
        });
    }

    [Fact]
    public void ButtonClickClickShowsTheMessageBox()
    {
        RunWindow(ButtonClick::BootStrapper.EntryPoint.Main, window =>
        {
            string message = null;
            // PerformClick below opens a modal message box and returns only once the box is
            // closed, so this timer, which ticks inside the modal loop, finds the box, reads its
            // text and clicks OK. A tick before the box exists just returns.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Any open form other than the main window is taken to be the message box.
                var box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != window);
                if (box == null)
                    return;
                timer.Stop();
                // Mono's message box draws its text itself and keeps it in this field.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            };
            timer.Start();
            ((Button)Shown(window).Single()).PerformClick();
            timer.Dispose();
            Assert.Equal("The button has been clicked.", message);
            // After the click returns, only the main window is still open, which shows that the
            // box was closed.
            Assert.Equal(new[] { window }, System.Windows.Forms.Application.OpenForms.Cast<Form>());
        });
    }

    [Fact]
    public void MoveButtonsClickMovesThatButtonToSecondPlace()
    {
        RunWindow(MoveButtons::BootStrapper.EntryPoint.Main, window =>
        {
            // The page is the PanelView, and its collection's owner is the FlowPanel itself, so
            // the model's order can be checked alongside the screen's.
            var panel = (MSAvalon.Windows.Controls.FlowPanel)((MSAvalon.Windows.Controls.PanelView)Page(window)).items.owner;
            // A null caption clicks nothing and only checks the order. Each check compares the
            // buttons' left-to-right screen order with the order of the panel's Children.
            Action<string, string> click = (caption, order) =>
            {
                if (caption != null)
                    ((Button)Shown(window).Single(button => button.Text == caption)).PerformClick();
                Assert.Equal(order, string.Join(" ", Shown(window).Select(button => button.Text)));
                Assert.Equal(order, string.Join(" ", panel.Children.Items.Select(button => button.View.Text)));
            };
            click(null, "Tom Dick Harry");
            // Tom, first, moves to second place: "Tom Dick Harry" becomes "Dick Tom Harry".
            click("Tom", "Dick Tom Harry");
            click("Harry", "Dick Harry Tom");
            // Harry is already second, so clicking it again leaves the order unchanged.
            click("Harry", "Dick Harry Tom");
        });
    }

    [Fact]
    public void AnimationButtonShowsOneButtonOnCyan()
    {
        RunWindow(AnimationButton::BootStrapper.EntryPoint.Main, window =>
        {
            Assert.Equal(Color.Cyan.ToArgb(), Page(window).BackColor.ToArgb());
            Assert.Equal(new Size(150, 140), Assert.IsType<Button>(Shown(window).Single()).Size);
        });
    }

    [Fact]
    public void AnimationButtonBlinksTheRightEyeOnly()
    {
        RunWindow(AnimationButton::BootStrapper.EntryPoint.Main, window =>
        {
            // The canvas is the one control placed inside the button.
            var canvas = Shown(window).Single().Controls[0];
            Action<Func<bool>> waitFor = done =>
            {
                // The wait pumps messages with DoEvents, so timer ticks and repaints still happen
                // on this thread; it fails after 10 seconds.
                var patience = Stopwatch.StartNew();
                while (!done())
                {
                    Assert.True(patience.Elapsed.TotalSeconds < 10, "The face was not drawn.");
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(5);
                }
            };
            // The blink starts when the face is first drawn; each moment is read off the screen.
            waitFor(() => EyeRadii(canvas).Left > 0);
            // The clock starts once the face is first seen on screen, which is close to when the
            // animation's own clock starts at the first paint.
            var clock = Stopwatch.StartNew();
            // ToArray takes the samples at once and in order: at 0, 0.5 and 1 second.
            var radii = new[] { 0.0, 0.5, 1.0 }.Select(moment =>
            {
                waitFor(() => clock.Elapsed.TotalSeconds >= moment);
                return EyeRadii(canvas);
            }).ToArray();
            // The left eye is not animated, so its radius stays near 10 at every sample.
            Assert.All(radii, eyes => Assert.InRange(eyes.Left, 9.5, 10.5));
            Assert.InRange(radii[0].Right, 7, 10.5);
            // The right eye is expected to be nearly closed halfway through and open again by one
            // second; the wide ranges allow for late frames.
            Assert.InRange(radii[1].Right, 0.5, 4);
            Assert.InRange(radii[2].Right, 7, 10.5);
        });
    }

    /// <summary>Half the height of the blue drawn through each eye's centre, at x 40 and x 80.</summary>
    static (double Left, double Right) EyeRadii(Control canvas)
    {
        // CopyFromScreen reads what is actually shown, so the canvas has to be on screen and not
        // covered.
        var bounds = canvas.RectangleToScreen(canvas.ClientRectangle);
        using (var bitmap = new Bitmap(bounds.Width, bounds.Height))
        {
            using (var graphics = Graphics.FromImage(bitmap))
                graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            // The radius is the count of strongly blue pixels in column x, where blue exceeds both
            // red and green by more than 100, halved. For example, an eye 20 pixels tall through
            // its centre gives 10.
            Func<int, double> radius = x => Enumerable.Range(0, bitmap.Height).Count(y =>
            {
                var colour = bitmap.GetPixel(x, y);
                return colour.B - colour.R > 100 && colour.B - colour.G > 100;
            }) / 2.0;
            return (radius(40), radius(80));
        }
    }
}
