// リークディテクタ (GALBERIO) の代わり (stand-in): 使い方 dotnet run --project stubs/LeakDetector -- PORT
using System;

namespace LeakDetector
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: LeakDetector PORT [BAUD]");
                return;
            }
            using (var detector = new Detector(args[0], args.Length > 1 ? int.Parse(args[1]) : 38400))
            {
                detector.Start();
                Console.WriteLine("leak detector on " + args[0] + " (Enter to stop)");
                Console.ReadLine();
            }
        }
    }
}
