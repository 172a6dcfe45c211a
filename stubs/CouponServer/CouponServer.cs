// Stand-in for the game's coupon server: a small HTTP server on this machine that answers
// GET /coupon?code=<code> from its own list (codes.txt) with the JSON GameData.HandleOnHttpRequest
// reads: {"error":-1,"itemtype":1,"itemcount":1000,"itemdata":""}. error 2: the code was already
// used during this run; error 1: unknown code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public sealed class CouponServer : IDisposable
{
    private record Coupon(int itemtype, int itemcount, string itemdata);

    private readonly HttpListener _listener = new HttpListener();
    private readonly Dictionary<string, Coupon> _codes = new Dictionary<string, Coupon>();
    private readonly HashSet<string> _used = new HashSet<string>();

    public static CouponServer Start(int port)
    {
        return new CouponServer(port);
    }

    private CouponServer(int port)
    {
        using (StreamReader reader = new StreamReader(typeof(CouponServer).Assembly.GetManifestResourceStream("codes.txt")))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 3 || f[0].StartsWith("#"))
                    continue;
                _codes[f[0]] = new Coupon(int.Parse(f[1]), int.Parse(f[2]), f.Length > 3 ? f[3] : "");
            }
        }

        _listener.Prefixes.Add("http://127.0.0.1:" + port + "/coupon/");
        _listener.Start();
        new Thread(_serve) { IsBackground = true }.Start();
    }

    private void _serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = _listener.GetContext(); }
            catch (Exception) { return; } // stopped

            byte[] body = Encoding.UTF8.GetBytes(answer(context.Request.QueryString["code"] ?? ""));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    // The reply for one code; the first use of a known code marks it used.
    private string answer(string code)
    {
        lock (_used)
        {
            int error = -1;
            if (!_codes.TryGetValue(code, out Coupon c))
            {
                error = 1;
                c = new Coupon(0, 0, "");
            }
            else if (!_used.Add(code))
            {
                error = 2;
            }
            return JsonSerializer.Serialize(new { error, c.itemtype, c.itemcount, c.itemdata });
        }
    }

    public void Dispose()
    {
        _listener.Close();
    }
}
