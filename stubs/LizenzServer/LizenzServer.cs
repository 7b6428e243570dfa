// Stand-in for the licence server, which can't be had here. It listens at the address that the
// setting "LizenzServer" names (App.config) and refuses every licence it is asked about.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;

public static class LizenzServer
{
    public static void Main()
    {
        string adresse = ConfigurationManager.AppSettings["LizenzServer"];
        Starten(adresse);
        Console.WriteLine("Lizenz-Server (Stand-in) hört auf " + adresse);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary> Answers "ungueltig;Produkt;Daten" to every request, until the listener is closed. </summary>
    public static HttpListener Starten(string prefix)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        listener.BeginGetContext(Antworten, listener);
        return listener;
    }

    private static void Antworten(IAsyncResult ergebnis)
    {
        var listener = (HttpListener)ergebnis.AsyncState;
        if (!listener.IsListening)
            return;
        HttpListenerContext context = listener.EndGetContext(ergebnis);
        listener.BeginGetContext(Antworten, listener);
        string antwort = "ungueltig;" + context.Request.QueryString["produkt"] + ";Seriennummer "
            + context.Request.QueryString["seriennummer"] + " ist nicht bekannt.";
        using (var writer = new StreamWriter(context.Response.OutputStream))
            writer.Write(antwort);
    }
}
