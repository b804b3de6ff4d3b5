using System.Drawing;

namespace PLCTester.Properties
{
    // Hands out the images embedded by PLCTester.csproj.
    internal static class Resources
    {
        internal static Image weldefen_x0 =>
            Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("weldefen_x0.png"));
    }
}
