/*
 * Tests the ad banner against network reachability. Each test points the default web proxy at a
 * local port and captures what Demarrer prints to the console. A port that was opened and then
 * closed yields no output at all. A one-shot listener that answers any request with a short 200
 * response yields the loaded and shown at Bottom messages.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class PubliciteTests : Outils
{
    /// <summary>
    /// Console output is redirected only around Demarrer and restored in finally, so a failing
    /// start still gives the console back; the proxy stays set after return.
    /// </summary>
    static string Banniere(WebProxy proxy)
    {
        StringWriter sortie = new StringWriter();
        TextWriter console = Console.Out;
        WebRequest.DefaultWebProxy = proxy;
        Console.SetOut(sortie);
        try
        {
            Demarrer();
        }
        finally
        {
            Console.SetOut(console);
        }
        return sortie.ToString();
    }

    [Fact]
    public void Hors_ligne_aucune_banniere()
    {
        // Port 0 lets the system pick a free port, and stopping at once leaves a port that refuses
        // connections, which stands for being offline.
        TcpListener ferme = new TcpListener(IPAddress.Loopback, 0);
        ferme.Start();
        int port = ((IPEndPoint)ferme.LocalEndpoint).Port;
        ferme.Stop();

        Assert.Equal(string.Empty, Banniere(new WebProxy("http://127.0.0.1:" + port)));
    }

    [Fact]
    public void En_ligne_la_banniere_est_chargee_et_montree()
    {
        TcpListener site = new TcpListener(IPAddress.Loopback, 0);
        site.Start();
        // Serves one connection: it reads up to 4096 bytes of the request without parsing them,
        // replies with a two byte body, and closes.
        site.AcceptTcpClientAsync().ContinueWith(t =>
        {
            using (NetworkStream flux = t.Result.GetStream())
            {
                flux.Read(new byte[4096], 0, 4096);
                byte[] reponse = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                flux.Write(reponse, 0, reponse.Length);
            }
        });

        string sortie = Banniere(new WebProxy("http://127.0.0.1:" + ((IPEndPoint)site.LocalEndpoint).Port));
        site.Stop();

        Assert.Contains("HandleAdLoaded event received.", sortie);
        Assert.Contains("shown at Bottom", sortie);
    }
}
