// Runs the coupon server stand-in until Enter or Ctrl+C: dotnet run --project stubs/CouponServer [port]
// (port also from COUPON_SERVER_PORT; default 8642).
using System;
using System.Threading;

string arg = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("COUPON_SERVER_PORT");
int port = string.IsNullOrEmpty(arg) ? 8642 : int.Parse(arg);

using (CouponServer.Start(port))
{
    Console.WriteLine("coupon server on http://127.0.0.1:" + port + "/coupon");
    // Without a console to read (started in the background) it runs until killed.
    if (Console.ReadLine() == null)
        Thread.Sleep(Timeout.Infinite);
}
