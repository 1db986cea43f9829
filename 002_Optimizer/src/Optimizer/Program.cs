using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace optimizer
{
    internal class Program
    {
        static void Main(string[] args)
        {
            Process.GetProcessesByName("msedge").ToList().ForEach(p =>
            {
                p.Kill();
            }
                );
            Process.GetProcessesByName("MicrosoftEdgeUpdate").ToList().ForEach(p =>
            {
                p.Kill();
            });
            Console.WriteLine("killed msedge.exe");
            Console.WriteLine("killed MicrosoftEdgeUpdate.exe");
            Console.WriteLine("press enter to uninstall microsoft edge or close the console");
            Console.ReadLine();
            Console.WriteLine("folder located at C:\\Program Files (x86)\\Microsoft");
            if (Directory.Exists("C:\\Program Files (x86)\\Microsoft\\Edge"))
            {
                Directory.Delete("C:\\Program Files (x86)\\Microsoft\\Edge", true);
            }
            Console.WriteLine("deleted edge");
            if (System.IO.Directory.Exists("C:\\Program Files (x86)\\Microsoft\\EdgeCore"))
            {
                Directory.Delete("C:\\Program Files (x86)\\Microsoft\\EdgeCore", true);
            }
            Console.WriteLine("deleted edgecored");

            if (Directory.Exists("C:\\Program Files (x86)\\Microsoft\\EdgeUpdate"))
            {
                Directory.Delete("C:\\Program Files (x86)\\Microsoft\\EdgeUpdate", true);
            }
            Console.WriteLine("deleted edgecore");

            if (File.Exists("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Edge.lnk"))
            {
                File.Delete("C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Edge.lnk");
            }
            Console.WriteLine("deleted microsoft edge shortcut at C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Microsoft Edge.lnk");
            Console.ReadLine();


        }
    }
}
