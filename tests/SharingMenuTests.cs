/*
 * Checks the sharing menu's buttons by reading what they write to standard output, which is where
 * opened links and device calls end up. The link tests compare the written URL. The picture test
 * serves the download from a loopback socket reached through http_proxy, then checks the saved
 * file and the intent written out, and that a failed download leaves the file alone and writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class SharingMenuTests
{
    private const string StoreLink = "https://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney";

    [Fact]
    public void ShareVKVideoOpensTheShareLinkAsWritten()
    {
        string url = Run( new SharingMenu().ShareVKVideo );

        // The trailing newline is the one OpenURL's WriteLine adds after an empty title.
        Assert.StartsWith( "http://vk.com/share.php?url=" + StoreLink + "&title=\n", url );
    }

    [Fact]
    public void ShareFacebookVideoEscapesEachValue()
    {
        string url = Run( new SharingMenu().ShareFacebookVideo ).TrimEnd();

        Assert.StartsWith( "http://www.facebook.com/dialog/feed?", url );
        Assert.DoesNotContain( " ", url );
        // Splits the query into pairs on '&' and '=' and decodes each value; this works only
        // because every value is escaped, so no raw '&' or '=' appears inside one.
        Dictionary<string, string> values = url.Split( '?' )[ 1 ].Split( '&' ).Select( p => p.Split( '=' ) ).ToDictionary( p => p[ 0 ], p => WebUtility.UrlDecode( p[ 1 ] ) );
        Assert.Equal( StoreLink, values[ "link" ] );
        Assert.Equal( "Stickman money", values[ "name" ] );
        Assert.Equal( "The best clicker with the Stickman!", values[ "caption" ] );
        Assert.Equal( "#stickmanmoney #zenvirel\n" + StoreLink, values[ "description" ] );
    }

    [Fact]
    public void ShareGIFAndroidSharesTheDownloadedPicture()
    {
        byte[] picture = Encoding.ASCII.GetBytes( "served picture" );
        string path = Application.persistentDataPath + "/screen.png";
        // Deleting first means a file left by an earlier run can't satisfy the later byte check.
        File.Delete( path );
        // The loopback server answers the picture download in place of the picture's host.
        TcpListener server = new TcpListener( IPAddress.Loopback, 0 );
        server.Start();
        // Port 0 lets the OS choose a free port, and LocalEndpoint reports it only after Start.
        Environment.SetEnvironmentVariable( "http_proxy", "http://" + server.LocalEndpoint );
        Task.Run( () => Serve( server, picture ) );
        string intent = "com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.setAction(android.content.Intent.ACTION_SEND)" +
            ".putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse(file:///" + path + "))";

        string shared = Run( new SharingMenu().ShareGIFAndroid );
        // Serve answers one request only, and stopping the listener makes the next download fail.
        server.Stop();

        Assert.Equal( picture, File.ReadAllBytes( path ) );
        Assert.StartsWith( intent, shared );
        Assert.EndsWith( ".setType(image/*))", shared.TrimEnd() );

        // With the server stopped the download fails: the file stays as it was and nothing is shared.
        shared = Run( new SharingMenu().ShareGIFAndroid );

        Assert.Equal( picture, File.ReadAllBytes( path ) );
        Assert.Equal( "", shared );
    }

    // Returns what the share button wrote to standard output.
    private static string Run( Action share )
    {
        // Restoring the old writer in finally keeps a throwing button from leaving the console
        // redirected for other tests.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut( output );
        try
        {
            share();
        }
        finally
        {
            Console.SetOut( console );
        }
        return output.ToString();
    }

    // Answers one request with the picture.
    private static void Serve( TcpListener server, byte[] picture )
    {
        using( TcpClient client = server.AcceptTcpClient() )
        {
            NetworkStream stream = client.GetStream();
            StreamReader request = new StreamReader( stream );
            // An empty line ends the request head; null at end of stream also stops the loop.
            while( !string.IsNullOrEmpty( request.ReadLine() ) )
            {
            }
            stream.Write( Encoding.ASCII.GetBytes( "HTTP/1.1 200 OK\r\nContent-Length: " + picture.Length + "\r\n\r\n" ) );
            stream.Write( picture );
        }
    }
}
