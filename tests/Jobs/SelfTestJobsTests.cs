/*
 * Runs the built program in a window through ProgramRun and checks what it reports and what it
 * draws. The self-test's log is split into facts by Fact and read with Number. Captured BMP files
 * are sampled with Pixels over regions given as fractions of the image. The last tests reach into
 * the running program's X window through Xlib: they find it by title, resize it and send it clicks
 * and key presses. Each of these waits for a log line first, so the window and level exist before
 * anything touches them. Temporary capture files and folders are removed in finally blocks, or
 * right after reading.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The single-player jobs, run as the built program in a window the way a user starts them:
/// <c>--selftest</c>, <c>--level ID</c>, <c>--capture FILE</c> and the dev flags.
/// </summary>
public sealed class SelfTestJobsTests
{
    /// <summary>
    /// The process id and a fresh GUID keep parallel tests and concurrent test runs from writing to
    /// the same path. Nothing creates the file here; the program writes it through --capture.
    /// </summary>
    private static string TempFile(string name) =>
        Path.Combine(Path.GetTempPath(), $"spheres-{name}-{Environment.ProcessId}-{Guid.NewGuid():N}.bmp");

    /// <summary>The one <c>selftest:</c> fact starting with <paramref name="start"/>.</summary>
    private static string Fact(string output, string start)
    {
        // The start is escaped so text such as "offer [" matches literally. The lazy body together
        // with the optional trailing group leaves any " (Report in ...)" suffix out of group 1,
        // and Multiline lets $ end at each line. Only the first matching line is returned.
        Match m = Regex.Match(output, @"selftest: (" + Regex.Escape(start) + @"[^\n]*?)(?: \(Report in [^)]*\))?$", RegexOptions.Multiline);
        Assert.True(m.Success, $"no fact '{start}'; got:\n{output}");
        return m.Groups[1].Value;
    }

    private static float Number(string fact, string pattern)
    {
        // The pattern's group 1 holds the number. For example, "rose to ([\d.]+) m" on "... rose
        // to 9.85 m" gives 9.85.
        Match m = Regex.Match(fact, pattern);
        Assert.True(m.Success, $"'{pattern}' not in: {fact}");
        // The invariant culture makes "." the decimal point whatever the test machine's locale.
        return float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
    }

    [Fact]
    public void SelfTestEndsDoneWithEachFactAsExpected()
    {
        // Windowed, so under xvfb-run when DISPLAY is unset; the script ends the program itself,
        // and ToExit requires exit code 0.
        using var run = new ProgramRun(true, "--selftest");
        string output = run.ToExit(90);
        Assert.Contains("selftest: done", output);

        // the exact ones: the value is written next to its expectation
        Assert.Matches(@"start on lvl-ziggurat: player #\d+ at <0, 0, -19\.5> \(expect 0 0 -19\.5\), grounded True", Fact(output, "start on"));
        Assert.Contains("dummy damage events 0 (expect 0)", Fact(output, "fired at the obelisk"));
        Assert.Contains("damage events 5; Dummy C still in game False, in registry False", Fact(output, "fired at Dummy C"));
        Assert.Contains("launched True", Fact(output, "stepped onto the jump pad"));
        Assert.Contains("via Leaving(lvl-ziggurat) > Entering(lvl-spires) > Playing(lvl-spires); player at <0, 0, -13>", Fact(output, "to the spires"));
        Assert.Contains("spawned 4 of 4", Fact(output, "to the spires"));
        // A height that rounds to -0.00 is folded into 0.00, so the sign of a tiny negative value
        // doesn't fail the check.
        Assert.Contains("at y 0.00 (expect 0)", Fact(output, "ziggurat obelisk gone").Replace("-0.00", "0.00"));
        Assert.Contains("obelisk top at y 3.00 (expect 3); dummies spawned 3 (expect 3)", Fact(output, "back to the ziggurat"));
        Assert.Contains("damage 20 -> 24 (expect 24, two +10%), max health 120 (expect 120), health 120", Fact(output, "modifiers:"));
        Assert.Contains("accepted False (expect False); max health 90", Fact(output, "unique:"));
        Assert.Contains("health 50 -> 54 (expect 54)", Fact(output, "lifesteal:"));
        Assert.Contains("player 100 -> 93 (expect 93), dummy lost 20 (expect 20)", Fact(output, "thorns both ways:"));
        Assert.Contains("dummy lost 10 (expect 10), player health 93", Fact(output, "explosion: dummy"));
        Assert.Contains("damage 20, max health 100 (expect 20, 100)", Fact(output, "cleared:"));
        Assert.Contains("3 projectiles per shot, 3 fired by one trigger pull", Fact(output, "split shot:"));
        // The held list and the expected list both come from the same line and are compared to
        // each other, not to fixed text.
        Match offer = Regex.Match(Fact(output, "offer ["), @"now holding \[(.*?)\] \(expect \[(.*?)\]\), offer cleared True");
        Assert.True(offer.Success && offer.Groups[1].Value == offer.Groups[2].Value, Fact(output, "offer ["));
        Assert.Contains("hits [30 crit, 20] (expect [30 crit, 20])", Fact(output, "weak spot:"));
        Assert.Contains("4 of 4 panes broken", Fact(output, "explosion on the glass:"));
        Assert.Contains("0 pieces broken (expect 0), healths full True", Fact(output, "re-entered via"));
        Assert.Contains("missing sounds []", Fact(output, "audio:"));
        Assert.Contains("missing []", Fact(output, "effects:"));

        // the measured ones, within the tolerance their expectation names
        string strafe = Fact(output, "strafed to");
        // Group 1 is the x component of the logged vector; E admits exponent notation such as
        // 1E-05.
        Assert.InRange(Number(strafe, @"<([-\d.E]+),"), 8.9f, 9.7f);
        Assert.InRange(Number(Fact(output, "stepped onto the jump pad"), @"rose to ([\d.]+) m"), 9f, 11f);
        Assert.InRange(Number(Fact(output, "ramps:"), @"height ([-\d.]+)"), 4.3f, 4.7f);
        string wall = Fact(output, "wall:");
        // Measured z minus the expected value printed on the same line must be within ±0.1.
        Assert.InRange(Number(wall, @"z ([-\d.]+)") - Number(wall, @"expect ~([-\d.]+)"), -0.1f, 0.1f);
        string spire = Fact(output, "walked into the central spire");
        Assert.InRange(Number(spire, @"z ([-\d.]+)") - Number(spire, @"expect ~([-\d.]+)"), -0.1f, 0.1f);
        Assert.InRange(Number(Fact(output, "jump pad: launched 1 time"), @"rose ([\d.]+) m"), 6.8f, 7.8f);
        Assert.InRange(Number(Fact(output, "fell off the lagoon: eliminated"), @"after ([\d.]+)s"), 0f, 1.7f);
        // That is a range from -0.13 to 0.23.
        Assert.InRange(Number(Fact(output, "tidepools:"), @"rides at y ([-\d.]+)"), 0.05f - 0.18f, 0.05f + 0.18f);
        string lagoon = Fact(output, "in the lagoon:");
        Assert.Contains("swimming True", lagoon);
        Assert.InRange(Number(lagoon, @"feet at ([-\d.]+)"), -1.4f, -0.8f);
        Assert.True(Number(Fact(output, "swim kick:"), @"rose to ([-\d.]+)") > 0.8f, Fact(output, "swim kick:"));
        string climbed = Fact(output, "climbed out:");
        // The first vector component is x, which must stay below 12.85; the next pattern skips x
        // to read y.
        Assert.True(Number(climbed, @"feet at <([-\d.E]+),") < 12.85f, climbed);
        Assert.InRange(Number(climbed, @"feet at <[-\d.E]+, ([-\d.E]+),"), 0.6f, 1.0f);
        Assert.Contains("grounded True, submerged 0 %", climbed);
        string raft = Fact(output, "on the raft:");
        Assert.Matches(@"grounded True, feet [-+]0\.0\d from its top, submerged 0 %", raft);
        Assert.InRange(Number(raft, @"raft at y ([-\d.]+)"), -0.25f, 0.3f);
        string bridge = Fact(output, "bridge:");
        Assert.Contains("broken True after 3 shots, collider gone; player splashed 1 time(s)", bridge);
        Assert.True(Number(bridge, @"now (\d+) % under") > 0f, bridge);
    }

    /// <summary>The level's first frames draw the renderers' indirect commands, which their compute pass must have
    /// written before any pass reads them, or the device never finishes the frame and no capture comes.</summary>
    [Fact]
    public void LevelStartsTheDemoOnThatLevel()
    {
        // Uses a two-second capture delay on the spires level; the file is read, then deleted
        // before any assertion runs.
        string capture = TempFile("level");
        using var run = new ProgramRun(true, "--level", "lvl-spires", "--capture", capture, "--capture-delay", "2");
        string output = run.ToExit(90);
        byte[] bmp = File.ReadAllBytes(capture);
        File.Delete(capture);
        Assert.Matches(@"ScnLocalGame: started with Player \(KeyboardMouse, ", output);
        Assert.Contains("level lvl-spires: Entering", output);
        Assert.Contains("level lvl-spires: Playing", output);
        // the dummy at the left edge of the view is the character model, a light grey box, whole
        int dummy = Pixels(bmp, 0.06f, 0.10f, 0.52f, 0.58f, (r, g, b) => r > 185 && Math.Abs(b - r) < 8 && Math.Abs(g - r) < 6);
        Assert.True(dummy > 1000, $"{dummy} light grey pixels where the dummy stands");
    }

    /// <summary>Pixels of a captured BMP passing <paramref name="test"/> (r, g, b) within the fractions of its width and height given, from the top left.</summary>
    private static int Pixels(byte[] bmp, float left, float right, float top, float bottom, Func<int, int, int, bool> test)
    {
        // The BMP header holds the pixel-data offset at byte 10, the width at byte 18 and the
        // height at byte 22. The height is signed, so its absolute value is used.
        int offset = BitConverter.ToInt32(bmp, 10), width = BitConverter.ToInt32(bmp, 18), height = Math.Abs(BitConverter.ToInt32(bmp, 22));
        // Each 24-bit row is padded to a multiple of 4 bytes. A width of 1281 gives 3843 bytes,
        // rounded up to 3844.
        int stride = (width * 3 + 3) & ~3, count = 0;
        // bottom-up rows
        for (int y = (int)(height * (1 - bottom)); y < (int)(height * (1 - top)); y++)
            for (int x = (int)(width * left); x < (int)(width * right); x++)
            {
                // Fractions are measured from the top, so a top fraction t becomes row
                // height*(1-t) in the bottom-up data.
                int o = offset + y * stride + x * 3;
                // Pixels are stored as blue, green, red, so byte o+2 is passed as r.
                count += test(bmp[o + 2], bmp[o + 1], bmp[o]) ? 1 : 0;
            }
        return count;
    }

    /// <summary>The menu's title in the top quarter is the theme's orange accent.</summary>
    private static int OrangeTitle(byte[] bmp) => Pixels(bmp, 1 / 3f, 2 / 3f, 0, 0.25f, (r, g, b) => r > b + 100);

    /// <summary>
    /// Three runs share one capture path, each overwriting it. Immediately after load the splash
    /// logo shows, four seconds on the menu title shows, and with --no-splash at zero delay neither
    /// does.
    /// </summary>
    [Fact]
    public void WindowedStartShowsTheSplashThenTheMenu()
    {
        string capture = TempFile("start");
        try
        {
            // just after loading the splash's logo covers the menu, unless --no-splash; a few seconds on, the menu's title shows
            foreach (var (args, logo, title) in new[] { (new[] { "--capture-delay", "0" }, true, false),
                         (new[] { "--capture-delay", "4" }, false, true), (new[] { "--capture-delay", "0", "--no-splash" }, false, false) })
            {
                // The collection expression appends --capture and the path to each case's
                // arguments.
                using var run = new ProgramRun(true, [.. args, "--capture", capture]);
                Assert.Contains("FrameCapture: saved", run.ToExit(90));
                byte[] bmp = File.ReadAllBytes(capture);
                // More than 5000 near-white pixels in the central 20% by 6% band stand for the
                // logo.
                Assert.Equal(logo, Pixels(bmp, 0.4f, 0.6f, 0.47f, 0.53f, (r, g, b) => r > 240 && g > 240 && b > 240) > 5000);
                Assert.Equal(title, OrangeTitle(bmp) > 500);
            }
        }
        finally
        {
            File.Delete(capture);
        }
    }

    /// <summary>
    /// Given a folder instead of a file, the program names the capture itself and logs its size and
    /// path.
    /// </summary>
    [Fact]
    public void CaptureWritesAnImageOfTheWindow()
    {
        string dir = Directory.CreateTempSubdirectory("spheres-capture-").FullName;
        try
        {
            // a folder gets one frame-<timestamp>.bmp inside it
            using var run = new ProgramRun(true, "--no-splash", "--capture", dir, "--capture-delay", "2");
            string output = run.ToExit(90);
            Match saved = Regex.Match(output, @"FrameCapture: saved (\d+)x(\d+) frame to (.+)$", RegexOptions.Multiline);
            Assert.True(saved.Success, output);
            // Exactly one file must exist in the folder.
            string capture = Assert.Single(Directory.GetFiles(dir));
            // Trim removes any trailing whitespace, such as a carriage return, captured after the
            // logged path.
            Assert.Equal(capture, saved.Groups[3].Value.Trim());
            Assert.Matches(@"^frame-\d{8}-\d{6}\.bmp$", Path.GetFileName(capture));

            // a BMP of the window's size, not one flat colour
            byte[] bmp = File.ReadAllBytes(capture);
            Assert.Equal((byte)'B', bmp[0]);
            Assert.Equal((byte)'M', bmp[1]);
            int width = BitConverter.ToInt32(bmp, 18), height = Math.Abs(BitConverter.ToInt32(bmp, 22));
            Assert.Equal(int.Parse(saved.Groups[1].Value), width);
            Assert.Equal(int.Parse(saved.Groups[2].Value), height);
            int offset = BitConverter.ToInt32(bmp, 10);
            // This is a lower bound: it ignores row padding and only rules out a truncated file.
            Assert.True(bmp.Length >= offset + width * height * 3, $"{bmp.Length} bytes for {width}x{height}");
            // At least two distinct bytes after the header means the image isn't a single flat
            // colour.
            Assert.True(bmp.Skip(offset).Distinct().Take(2).Count() > 1, "the image is one flat colour");

            // the menu's orange title stays orange, not blue: red and blue keep their places
            int orange = OrangeTitle(bmp), blue = Pixels(bmp, 1 / 3f, 2 / 3f, 0, 0.25f, (r, g, b) => b > r + 100);
            // Blue pixels under a tenth of the orange ones show that red and blue were not swapped
            // when writing.
            Assert.True(orange > 500 && blue < orange / 10, $"title pixels: {orange} orange, {blue} blue");
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// A mix of development flags on one level: weapon, a known and an unknown mod, an offer and a
    /// capture viewpoint.
    /// </summary>
    [Fact]
    public void DevFlagsApplyAtTheFirstPlaying()
    {
        string capture = TempFile("devflags");
        try
        {
            using var run = new ProgramRun(true, "--level", "lvl-ziggurat", "--weapon", "railgun", "--mods", "mod-vampire,mod-bogus", "--offer",
                "--no-splash", "--capture", capture, "--capture-from", "0,10,20", "--capture-delay", "3");
            string output = run.ToExit(90);
            Assert.Contains("level lvl-ziggurat: Playing", output);
            // --mods gives the known one and warns about the unknown one only
            Assert.Contains("--mods: couldn't give 'mod-bogus'", output);
            Assert.DoesNotContain("--mods: couldn't give 'mod-vampire'", output);
            Assert.Contains("FrameCapture: saved", output);
            // 54 bytes is the BMP file header plus the 40-byte info header, so a longer file holds
            // pixel data.
            Assert.True(new FileInfo(capture).Length > 54, "no capture written");
        }
        finally
        {
            File.Delete(capture);
        }
    }

    [Fact]
    public void HoldVolumeAndShowcaseTakeEffect()
    {
        string capture = TempFile("hold");
        try
        {
            // A volume of 30 is logged as a master bus of 0.30.
            using var run = new ProgramRun(true, "--level", "lvl-ziggurat", "--weapon", "blaster", "--hold", "fire", "--volume", "30", "--fx-showcase",
                "--capture", capture, "--capture-delay", "3");
            string output = run.ToExit(90);
            Assert.Contains("AudioSettings: master bus at 0.30", output);
            Assert.Matches(@"Effects: showcase of [1-9]\d* one-shot effects and [1-9]\d* streams", output);

            // the held trigger keeps the blaster bolts' blue glow in the middle of the view, where the level is sand and stone
            int glow = Pixels(File.ReadAllBytes(capture), 0.42f, 0.58f, 0.36f, 0.64f, (r, g, b) => b > 180 && g > 150 && r < 170 && b - r > 50);
            Assert.True(glow > 20, $"{glow} glowing pixels in the middle of the view");
        }
        finally
        {
            File.Delete(capture);
        }
    }

    /// <summary>
    /// Xlib calls from the shared library used to find the program's window and drive it like a
    /// user.
    /// </summary>
    [DllImport("libX11.so.6")] private static extern nint XOpenDisplay(string? name);
    [DllImport("libX11.so.6")] private static extern nint XDefaultRootWindow(nint display);
    [DllImport("libX11.so.6")] private static extern int XQueryTree(nint display, nint window, out nint root, out nint parent, out nint children, out uint count);
    [DllImport("libX11.so.6")] private static extern int XFetchName(nint display, nint window, out nint name);
    [DllImport("libX11.so.6")] private static extern int XResizeWindow(nint display, nint window, uint width, uint height);
    [DllImport("libX11.so.6")] private static extern int XFlush(nint display);
    [DllImport("libX11.so.6")] private static extern int XWarpPointer(nint display, nint from, nint to, int fromX, int fromY, uint fromWidth, uint fromHeight, int x, int y);
    /// <summary>
    /// The event is passed as the raw bytes of an XEvent, 192 bytes on 64-bit Linux.
    /// </summary>
    [DllImport("libX11.so.6")] private static extern int XSendEvent(nint display, nint window, bool propagate, nint mask, byte[] xevent);
    [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(nint display, nint keysym);
    [DllImport("libX11.so.6")] private static extern int XFree(nint data);
    [DllImport("libX11.so.6")] private static extern int XCloseDisplay(nint display);

    /// <summary>The top-level windows (or their children, under a window manager's frames) titled <paramref name="title"/>.</summary>
    private static List<nint> WindowsTitled(nint display, nint window, string title, int depth)
    {
        var found = new List<nint>();
        // XQueryTree returns 0 on failure; either that or an empty child list gives an empty
        // result.
        if (XQueryTree(display, window, out _, out _, out nint children, out uint count) == 0 || children == 0)
            return found;
        for (int i = 0; i < count; i++)
        {
            // The children array holds pointer-sized window ids.
            nint child = Marshal.ReadIntPtr(children, i * IntPtr.Size);
            // A named window is only compared against the title and never searched further. An
            // unnamed one, such as a window manager frame, is searched while depth remains.
            if (XFetchName(display, child, out nint name) != 0 && name != 0)
            {
                if (Marshal.PtrToStringUTF8(name) == title)
                    found.Add(child);
                XFree(name);
            }
            else if (depth > 0)
                found.AddRange(WindowsTitled(display, child, title, depth - 1));
        }
        // The child list Xlib allocated is freed here, and each fetched name above.
        XFree(children);
        return found;
    }

    [Fact]
    public void ResizedWindowGoesOnDrawing()
    {
        string capture = TempFile("resize");
        try
        {
            using var run = new ProgramRun(true, "--level", "lvl-ziggurat", "--capture", capture, "--capture-delay", "4");
            // Waiting for Playing makes sure the window exists before it is looked up.
            run.WaitFor("level lvl-ziggurat: Playing", 60);
            // the program's window is on this process's display (the tests run under xvfb-run)
            nint display = XOpenDisplay(null);
            Assert.True(display != 0, "no X display");
            // Depth 1 reaches top-level windows and one level below them, where a frame would hold
            // the program's window.
            List<nint> windows = WindowsTitled(display, XDefaultRootWindow(display), "Spheres", 1);
            Assert.NotEmpty(windows);
            // Six sizes, 300 ms apart, ending at 1280x720; the capture at four seconds follows,
            // and must still be saved.
            foreach (var (width, height) in new (uint, uint)[] { (900, 500), (1000, 600), (800, 450), (1100, 620), (960, 540), (1280, 720) })
            {
                foreach (nint window in windows)
                    XResizeWindow(display, window, width, height);
                XFlush(display);
                Thread.Sleep(300);
            }
            XCloseDisplay(display);

            Assert.Contains("FrameCapture: saved", run.ToExit(90));
        }
        finally
        {
            File.Delete(capture);
        }
    }

    /// <summary>A press and, <paramref name="held"/> ms later, a release of a button or key, sent to the window:
    /// an XButtonEvent or XKeyEvent with its type, send_event, window, x, y, button or keycode and same_screen.</summary>
    private static void PressAndRelease(nint display, nint window, int pressType, int detail, int x, int y, int held)
    {
        // Each release type is its press type plus one: KeyPress 2 and KeyRelease 3, ButtonPress 4
        // and ButtonRelease 5.
        foreach (int type in new[] { pressType, pressType + 1 })
        {
            byte[] xevent = new byte[192];
            // On 64-bit Linux the fields sit at these offsets: type 0, send_event 16, window 32, x
            // 64, y 68, button or keycode 84 and same_screen 88.
            BitConverter.TryWriteBytes(xevent.AsSpan(0), type);
            BitConverter.TryWriteBytes(xevent.AsSpan(16), 1);
            BitConverter.TryWriteBytes(xevent.AsSpan(32), (long)window);
            BitConverter.TryWriteBytes(xevent.AsSpan(64), x);
            BitConverter.TryWriteBytes(xevent.AsSpan(68), y);
            BitConverter.TryWriteBytes(xevent.AsSpan(84), detail);
            BitConverter.TryWriteBytes(xevent.AsSpan(88), 1);
            // the event mask that selects this type: KeyPress 2 -> 1 << 0, ButtonPress 4 -> 1 << 2, and the releases after them
            XSendEvent(display, window, false, 1 << (type - 2), xevent);
            XFlush(display);
            // The sleep also follows the release, so a call lasts about twice the held time.
            Thread.Sleep(held);
        }
    }

    /// <summary>Moves the pointer onto (x, y) of the window and clicks the left button there.</summary>
    private static void Click(nint display, nint window, int x, int y)
    {
        // With no source window, the pointer moves to (x, y) relative to the target window's top
        // left.
        XWarpPointer(display, 0, window, 0, 0, 0, 0, x, y);
        XFlush(display);
        Thread.Sleep(300);
        // Type 4 is ButtonPress, and detail 1 is the left button, held for 100 ms.
        PressAndRelease(display, window, 4, 1, x, y, 100);
        // This gives the menu time to react before the next click.
        Thread.Sleep(800);
    }

    [Fact]
    public void MenusLeadFromTheMainMenuToADemoLevel()
    {
        using var run = new ProgramRun(true, "--no-splash");
        // After mod loading, a further 2.5 s lets the menu appear before clicking.
        run.WaitFor("Mod Loading Complete", 60);
        Thread.Sleep(2500);
        nint display = XOpenDisplay(null);
        Assert.True(display != 0, "no X display");
        nint window = Assert.Single(WindowsTitled(display, XDefaultRootWindow(display), "Spheres", 1));
        // DEMO LEVELS on the main menu, then the first level of its list, the ziggurat
        Click(display, window, 640, 330);
        Click(display, window, 640, 171);
        XCloseDisplay(display);
        run.WaitFor("ScnLocalGame: started with Player", 30);
        run.WaitFor("level lvl-ziggurat: Playing", 30);
    }

    [Fact]
    public void EscapePausesTheLevel()
    {
        string capture = TempFile("pause");
        try
        {
            using var run = new ProgramRun(true, "--level", "lvl-ziggurat", "--weapon", "blaster", "--capture", capture, "--capture-delay", "6");
            run.WaitFor("level lvl-ziggurat: Playing", 60);
            nint display = XOpenDisplay(null);
            Assert.True(display != 0, "no X display");
            nint window = Assert.Single(WindowsTitled(display, XDefaultRootWindow(display), "Spheres", 1));
            // Escape (keysym 0xff1b), held half a second as a hand does
            PressAndRelease(display, window, 2, XKeysymToKeycode(display, 0xff1b), 0, 0, 500);
            XCloseDisplay(display);
            // The logged mouse release shows that the pause took effect before the capture at six
            // seconds.
            run.WaitFor("ScnLocalGame: mouse released", 10);
            run.ToExit(90);

            // the PAUSED title, orange, in the middle of the view a third of the way down
            int title = Pixels(File.ReadAllBytes(capture), 0.42f, 0.58f, 0.28f, 0.35f, (r, g, b) => r > b + 100);
            Assert.True(title > 500, $"{title} orange pixels where PAUSED stands");
        }
        finally
        {
            File.Delete(capture);
        }
    }

    [Fact]
    public void SandboxOpensWithoutStartingAGame()
    {
        string capture = TempFile("sandbox");
        // The sandbox must still save a capture, while never logging that a local game started.
        using var run = new ProgramRun(true, "--sandbox", "--capture", capture, "--capture-delay", "2");
        string output = run.ToExit(90);
        File.Delete(capture);
        Assert.Contains("FrameCapture: saved", output);
        Assert.DoesNotContain("ScnLocalGame: started", output);
    }
}
