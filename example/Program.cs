using System;
using System.Runtime.InteropServices;
using ObtaTec;
using Stubs;

// On Windows the COM runtime creates the event provider named on _IFpScanerEvents_Event around the scanner
// when a handler is added; here the program does that part, around the stand-in for the component.
var component = new ScannerComponent();
var eventInterface = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IFpScanerEvents_Event), typeof(ComEventInterfaceAttribute));
var scanner = (_IFpScanerEvents_Event)Activator.CreateInstance(eventInterface.EventProvider, component);

_IFpScanerEvents_ImageReceivedEventHandler onImage = quality => Console.WriteLine($"image received, quality {quality}");
scanner.ImageReceived += onImage;
scanner.DeviceStatus += status => Console.WriteLine($"device status {status}");

// Arguments: image=N or status=N, raised in order.
foreach (string arg in args)
{
    string[] parts = arg.Split('=');
    int value = 0;
    bool isNumber = parts.Length == 2 && int.TryParse(parts[1], out value);
    if (isNumber && parts[0] == "image") component.ImageReceived(value);
    else if (isNumber && parts[0] == "status") component.DeviceStatus(value);
    else Console.WriteLine($"ignored {arg}: expected image=N or status=N");
}

scanner.ImageReceived -= onImage;
Console.WriteLine("image handler removed; raising one more image");
component.ImageReceived(99);
