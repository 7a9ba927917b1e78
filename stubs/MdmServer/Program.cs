// Stand-in for the MDM server, a server that commands other machines and is not rebuilt here.
// It listens on the loopback prefix given as its argument (e.g. http://127.0.0.1:8085/), prints
// each request's path and body, and answers 200 with no content.
using System;
using System.IO;
using System.Net;

static class Program
{
    static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(args[0]);
        listener.Start();
        Console.WriteLine("Listening on " + args[0]);
        while (true)
        {
            var context = listener.GetContext();
            using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
            {
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                Console.WriteLine(reader.ReadToEnd());
            }
            context.Response.StatusCode = 200;
            context.Response.Close();
        }
    }
}
