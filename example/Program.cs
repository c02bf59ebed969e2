// Plays the browser plug-in's part: creates App and starts it, then reads lines from standard input
// (NAME clicks that button, NAME=TEXT types TEXT into that box) and after the start and each line
// prints the visible part of the page, one element a line.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Maps.MapControl;
using SilverlightApplication3;

class Program
{
    static void Main()
    {
        var app = new App();
        Host.Start(app);
        Print(app.RootVisual, "");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var input = line.Split('=', 2);
            if (input.Length == 2)
                Host.Type(input[0], input[1]);
            else
                Host.Click(line);
            Console.WriteLine("> " + line);
            Print(app.RootVisual, "");
        }
    }

    static void Print(UIElement element, string indent)
    {
        if (element.Visibility != Visibility.Visible)
            return;
        var shown = element switch
        {
            ContentControl { Content: string content } => content,
            TextBox textBox => textBox.Text,
            PasswordBox passwordBox => new string('*', passwordBox.Password.Length),
            Map map => $"view {map.Center.Latitude}, {map.Center.Longitude} zoom {map.ZoomLevel}",
            Pushpin pin => $"at {pin.Location.Latitude}, {pin.Location.Longitude} tooltip {((Image)ToolTipService.GetToolTip(pin)).Source.UriSource}",
            _ => ""
        };
        var disabled = element is Control { IsEnabled: false } ? "(disabled)" : "";
        var parts = new[] { element.GetType().Name, ((FrameworkElement)element).Name, shown, disabled };
        Console.WriteLine(indent + string.Join(" ", parts.Where(part => !string.IsNullOrEmpty(part))));
        foreach (var child in Host.ChildrenOf(element))
            Print(child, indent + "  ");
    }
}
