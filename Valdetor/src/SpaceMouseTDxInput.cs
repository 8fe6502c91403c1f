using Ellatix.Logging;
using Ellatix.Numerics;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;

namespace Valdetor;

/// <summary>
/// Polls the 3Dconnexion 3DxWare driver through late-bound COM (TDxInput.Device) on a
/// dedicated STA thread, so every COM call is made from the thread that created the
/// device object. Reconnects automatically if the driver isn't running yet or the
/// connection is lost.
/// </summary>
[SupportedOSPlatform("windows")]
internal sealed class SpaceMouseTDxInput : IDisposable
{
    /// <summary>The SpaceWare client the rest of this file speaks to; implemented by the
    /// COM object created at run time.</summary>
    [ComImport]
    [Guid("CB3BF65E-0816-482A-BB11-64AF1E837812")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    private interface ISimpleDevice
    {
        [DispId(1)] void Connect();
        [DispId(2)] void Disconnect();
        [DispId(3)] ISensor Sensor { get; }
        [DispId(5)] int Type { get; }
        [DispId(6)] bool IsConnected { get; }
    }

    [ComImport]
    [Guid("F3A6775E-6FA1-4829-BF32-5B045C29078F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    private interface ISensor
    {
        [DispId(1)] IVector3D Translation { get; }
        [DispId(2)] IAngleAxis Rotation { get; }
    }

    [ComImport]
    [Guid("8C2AA71D-2B23-43F5-A6ED-4DF57E9CD8D5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    private interface IVector3D
    {
        [DispId(1)] double X { get; }
        [DispId(2)] double Y { get; }
        [DispId(3)] double Z { get; }
    }

    [ComImport]
    [Guid("1EF2BAFF-54E9-4706-9F61-078F7134FD35")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    private interface IAngleAxis
    {
        [DispId(1)] double X { get; }
        [DispId(2)] double Y { get; }
        [DispId(3)] double Z { get; }
        [DispId(4)] double Angle { get; }
    }

    /// <summary>Win32 MSG, used to pump the STA thread's message queue.</summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct MSG
    {
        public nint hwnd;
        public uint message;
        public nuint wParam;
        public nint lParam;
        public uint time;
        public int ptX, ptY;
        public uint lPrivate;
    }

    [DllImport("user32.dll")]
    private static extern bool PeekMessageW(out MSG msg, nint hwnd, uint min, uint max, uint remove);

    [DllImport("user32.dll")]
    private static extern bool TranslateMessage(ref MSG msg);

    [DllImport("user32.dll")]
    private static extern nint DispatchMessageW(ref MSG msg);

    private const uint PM_REMOVE = 1;

    private const int PollIntervalMs = 2, ReconnectIntervalMs = 2000;

    private readonly Thread thread;
    private readonly object sampleLock = new();
    private volatile bool stop;

    /// <summary>Latest raw sample, protected by sampleLock.</summary>
    private float3 translation, rotation;

    /// <summary>True while connected to 3DxWare and successfully reading samples.</summary>
    public volatile bool Connected;

    /// <summary>3DxWare device type code, 0 if not connected.</summary>
    public volatile int DeviceType;

    // Connect failures are expected whenever no 3D mouse driver is running; they are
    // retried every ReconnectIntervalMs and only the first in a row is logged.
    private bool connectFailureLogged;

    public SpaceMouseTDxInput()
    {
        thread = new Thread(Run)
        {
            Name = "SpaceMouse (TDxInput)",
            IsBackground = true,
        };
        // TDxInput.Device's COM server is apartment-threaded -- giving it a dedicated
        // STA thread here keeps every COM call on one consistent thread.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>Latest raw sample.</summary>
    public (float3 Translation, float3 Rotation) Read()
    {
        lock (sampleLock)
            return (translation, rotation);
    }

    /// <summary>
    /// The whole COM lifetime lives here, so create, poll and release all happen on the STA thread.
    /// </summary>
    private void Run()
    {
        ISimpleDevice device;
        try
        {
            var progId = Type.GetTypeFromProgID("TDxInput.Device", throwOnError: true)!;
            device = (ISimpleDevice)Activator.CreateInstance(progId)!;
        }
        catch (Exception ex)
        {
            // With no registered ProgID the thread exits, so Connected stays false for good; only
            // a driver that is registered but not running gets retried.
            App.Log.Info($"3D mouse: 3DxWare driver not available ({ex.GetType().Name}: {ex.Message})");
            return;
        }

        ISensor sensor = null;
        // Starting one interval back makes the first connect attempt happen at once.
        long nextReconnectAt = -ReconnectIntervalMs; // tick of the last connect attempt
        while (!stop)
        {
            // An STA thread must pump messages or the apartment-threaded server's calls and
            // callbacks can stall.
            PumpMessages();

            if (sensor == null)
            {
                long now = Environment.TickCount64;
                if (now - nextReconnectAt >= ReconnectIntervalMs)
                {
                    nextReconnectAt = now;
                    sensor = TryConnect(device);
                }
            }
            else
            {
                try
                {
                    Sample(sensor);
                }
                catch (COMException ex)
                {
                    App.Log.Warning($"3D mouse: lost the driver connection ({ex.Message})");
                    // Releases the dead sensor and zeroes the sample so a lost device does not
                    // leave the last motion applied every frame.
                    Marshal.FinalReleaseComObject(sensor);
                    sensor = null;
                    Connected = false;
                    lock (sampleLock)
                        translation = rotation = float3.Zero;
                }
            }

            // Polls about every 2 ms; reconnects are throttled separately to once per
            // ReconnectIntervalMs.
            Thread.Sleep(PollIntervalMs);
        }

        if (sensor != null)
            Marshal.FinalReleaseComObject(sensor);
        try
        {
            // Errors on teardown are ignored because the driver may already be gone.
            if (device.IsConnected)
                device.Disconnect();
        }
        catch (COMException)
        {
        }
        Marshal.FinalReleaseComObject(device);
    }

    private ISensor TryConnect(ISimpleDevice device)
    {
        try
        {
            if (!device.IsConnected)
                device.Connect();
            // Set Connected only after Sensor succeeds, so a failing call leaves the flags
            // unchanged.
            var sensor = device.Sensor;
            DeviceType = device.Type;
            Connected = true;
            // Resets the log latch so the next run of failures is reported once again.
            connectFailureLogged = false;
            App.Log.Info($"3D mouse: connected to 3DxWare (device type {DeviceType})");
            return sensor;
        }
        catch (COMException ex)
        {
            if (!connectFailureLogged)
            {
                connectFailureLogged = true;
                App.Log.Warning($"3D mouse: connect failed (0x{ex.HResult:X8} {ex.Message}); retrying every {ReconnectIntervalMs} ms");
            }
            return null;
        }
    }

    private void Sample(ISensor sensor)
    {
        var trans = sensor.Translation;
        var rot = sensor.Rotation;
        try
        {
            var t = new float3((float)trans.X, (float)trans.Y, (float)trans.Z);
            // Scales the unit rotation axis by its angle, so a zero angle yields a zero vector
            // whatever the axis.
            var r = new float3((float)rot.X, (float)rot.Y, (float)rot.Z) * (float)rot.Angle;
            lock (sampleLock)
            {
                translation = t;
                rotation = r;
            }
        }
        finally
        {
            // The wrappers are released on every call, even when a read throws, so each 2 ms poll
            // does not pile up RCWs.
            Marshal.FinalReleaseComObject(trans);
            Marshal.FinalReleaseComObject(rot);
        }
    }

    private static void PumpMessages()
    {
        while (PeekMessageW(out var msg, 0, 0, 0, PM_REMOVE))
        {
            TranslateMessage(ref msg);
            DispatchMessageW(ref msg);
        }
    }

    public void Dispose()
    {
        stop = true;
        // Waits at most 500 ms; the thread is a background thread, so it cannot keep the process
        // alive if it is still stuck in a COM call.
        thread.Join(500);
    }
}
