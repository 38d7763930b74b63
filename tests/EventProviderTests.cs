/*
 * Tests the event provider against ScannerComponent: each test builds the provider from the
 * ComEventInterfaceAttribute on _IFpScanerEvents_Event, adds or removes handlers, raises events on
 * the component, and compares the strings the handlers append to received.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ObtaTec;
using Stubs;
using Xunit;

public class EventProviderTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test starts with its own
    /// component, no advised sinks and an empty list.
    /// </summary>
    private readonly ScannerComponent component = new ScannerComponent();
    private readonly List<string> received = new List<string>();

    // Creates the provider as the COM runtime does when a handler is added on the scanner.
    private _IFpScanerEvents_Event Scanner()
    {
        var eventInterface = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IFpScanerEvents_Event), typeof(ComEventInterfaceAttribute));
        return (_IFpScanerEvents_Event)Activator.CreateInstance(eventInterface.EventProvider, component);
    }

    /// <summary>
    /// Each call returns a new delegate over its own closure, so removing the result of another
    /// call matches nothing already added; tests that remove a handler keep the instance they
    /// added.
    /// </summary>
    private _IFpScanerEvents_ImageReceivedEventHandler OnImage(string name) => quality => received.Add($"{name} image {quality}");

    private void RaiseBoth()
    {
        // The image event is raised before the status event, which sets the order of entries in
        // received.
        component.ImageReceived(87);
        component.DeviceStatus(1);
    }

    [Fact]
    public void EachEventReachesEveryHandlerOfItsOwn()
    {
        var scanner = Scanner();
        scanner.ImageReceived += OnImage("a");
        scanner.ImageReceived += OnImage("b");
        scanner.DeviceStatus += status => received.Add($"status {status}");

        RaiseBoth();

        Assert.Equal(new[] { "a image 87", "b image 87", "status 1" }, received);
    }

    [Fact]
    public void RemovingOneHandlerStopsOnlyThatOne()
    {
        var scanner = Scanner();
        var first = OnImage("a");
        scanner.ImageReceived += first;
        scanner.ImageReceived += OnImage("b");
        scanner.DeviceStatus += status => received.Add($"status {status}");

        scanner.ImageReceived -= first;
        RaiseBoth();

        Assert.Equal(new[] { "b image 87", "status 1" }, received);
    }

    [Fact]
    public void RemovingAHandlerNeverAddedChangesNothing()
    {
        var scanner = Scanner();
        scanner.ImageReceived -= OnImage("never");
        scanner.DeviceStatus -= status => received.Add("never");
        scanner.ImageReceived += OnImage("a");

        scanner.ImageReceived -= OnImage("other");
        scanner.DeviceStatus -= status => received.Add("other");
        RaiseBoth();

        // No status entry appears because no DeviceStatus handler was ever added, and removing
        // handlers that were never added left handler a in place.
        Assert.Equal(new[] { "a image 87" }, received);
    }

    // The last removal and Dispose release the connection point through Marshal.ReleaseComObject, which
    // belongs to the COM runtime and refuses the stand-in here; the sinks are unadvised before that call.
    [Fact]
    public void RemovingTheLastHandlerUnadvisesItsSink()
    {
        var scanner = Scanner();
        var only = OnImage("a");
        scanner.ImageReceived += only;

        Assert.Throws<PlatformNotSupportedException>(() => scanner.ImageReceived -= only);
        RaiseBoth();

        Assert.Empty(received);
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        var scanner = Scanner();
        scanner.ImageReceived += OnImage("a");
        scanner.DeviceStatus += status => received.Add($"status {status}");

        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)scanner).Dispose());
        RaiseBoth();

        Assert.Empty(received);
    }
}
