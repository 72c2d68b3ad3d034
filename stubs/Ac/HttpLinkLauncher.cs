// Stand-in for the maker's Ac.Gui.Controls framework: there is no browser here, so the link it
// opens is written to standard output.
using System;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url)
        {
            Console.WriteLine("Open link: " + url);
        }
    }
}
