/*
 * Tests the profit-share page opened from MainView's ProfitRed and the apprentice page behind its
 * invite button. The share tests write saved progress before LogIn, then check the fill percentage
 * and where the five markers sit. The apprentice tests answer the game's HTTP requests from files
 * served on a loopback port, or point it at a port with no listener. They redirect PortUrl to that
 * port and set the debug and stage flags back to true in finally so later tests see the defaults.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProfitTests : GameTest
{
    const string Share = "Canvas/ProfitView/ShareCoin/";
    const string Apprent = Share + "MyApprent/";

    /// <summary>
    /// Each marker is a SliderContent node under the share; Vector3.zero is where an unmoved marker
    /// sits.
    /// </summary>
    static Vector3 Marker(int i) { return Find(Share + "SliderContent" + i).transform.localPosition; }

    /// <summary>Saved level, videos and challenge rounds, the apprentices' figures; then ProfitRed, as the player taps it.</summary>
    void OpenProfit(int level, int videos, int apprentices, int apprenticeAds, int rounds)
    {
        PlayerPrefs.SetInt("CurrentLevel", level);
        PlayerPrefs.SetInt("WatchVideoTime", videos);
        PlayerPrefs.SetInt("EndAnswerTimeIndex", rounds);
        MyConstResource.PrenticeList = apprentices;
        MyConstResource.AllPrenictadvNumOfTodayIndex = apprenticeAds;
        LogIn();
        Tap("Canvas/MainView/ProfitRed");
    }

    [Fact]
    public void ProfitRedOpensTheShareWithItsMarkersAndPercentage()
    {
        // By the rule below: 4 + 2·(10/5) + 6 + 2·(15/5) + 2·(20/5) = 4 + 4 + 6 + 6 + 8 = 28.
        OpenProfit(4, 10, 6, 15, 20);
        Assert.Equal("ProfitView", TopView());
        // level 4% + 2% per 5 videos + 1% per apprentice + 2% per 5 apprentices' ads + 2% per 5 challenge rounds
        Assert.Equal(0.28f, Find(Share + "Slider").GetComponent<Image>().fillAmount, 4);
        // The same 0.28 shows as the whole-percent text.
        Assert.Equal("28%", TextOf(Share + "SliderText"));
        Assert.Equal(new Vector3(3, 55, 0), Marker(1));       // videos
        Assert.Equal(new Vector3(-136, 19, 0), Marker(2));    // challenge rounds
        Assert.Equal(new Vector3(-70, -109, 0), Marker(3));   // apprentices
        Assert.Equal(new Vector3(64, -103, 0), Marker(4));    // apprentices' ads
        Assert.Equal(new Vector3(76, 5, 0), Marker(5));       // level
    }

    [Fact]
    public void BetweenStepsTheShareRoundsDownAndNoMarkerMoves()
    {
        OpenProfit(3, 9, 1, 9, 4);
        Assert.Equal("8%", TextOf(Share + "SliderText"));   // 3 + 2 (9 videos) + 1 + 2 (9 ads) + 0 (4 rounds)
        // With these smaller counts all five markers stay at the origin, unlike the first test
        // where every one moved.
        for (int i = 1; i <= 5; i++) Assert.Equal(Vector3.zero, Marker(i));
    }

    /// <summary>A loopback stand-in for the game's server on a free port: answers each GET with stubs/server's file at its path.</summary>
    static TcpListener StartServer()
    {
        // Walks up from the test binary's folder until a stubs/server directory appears, so the
        // files are found wherever the tests run from.
        string root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "server"))) root = Path.GetDirectoryName(root);
        root = Path.Combine(root, "stubs", "server");
        // Port 0 lets the OS pick a free port; callers read the chosen one from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The accept loop runs on a pool thread and serves one connection at a time.
        Task.Run(() =>
        {
            while (true)   // ends when the listener stops
            {
                using TcpClient client = listener.AcceptTcpClient();
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream);
                // The request line is method, path and version separated by spaces, so "GET /x
                // HTTP/1.1" yields "/x", which is read under root once the leading slash is
                // trimmed.
                string path = reader.ReadLine().Split(' ')[1];
                // Skips the headers up to the blank line that ends them; any request body is left
                // unread.
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                byte[] body = File.ReadAllBytes(Path.Combine(root, path.TrimStart('/')));
                // Content-Length and Connection: close tell the client where the body ends;
                // disposing the client at the end of each iteration closes the socket.
                stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
                stream.Write(body);
            }
        });
        return listener;
    }

    /// <summary>Points the game at the test's port (PortUrl.IsDebug would fix 127.0.0.1:9997), opens the apprentice page.</summary>
    void OpenApprentices(int port)
    {
        // Both flags are cleared before the URL is set; each test's finally block sets them back
        // to true.
        PortUrl.IsDebug = PortUrl.IsStage = false;
        PortUrl.Stage_api_url = "http://127.0.0.1:" + port;
        LogIn();
        Tap("Canvas/MainView/ProfitRed");
        Tap(Share + "InviteBtn");
        // A short wait lets the page's requests complete before the figures are checked.
        Host.Wait(0.2f);
    }

    [Fact]
    public void ApprenticePageShowsTheServersFiguresAndClaimsTheFirstPacket()
    {
        TcpListener server = StartServer();
        try
        {
            OpenApprentices(((IPEndPoint)server.LocalEndpoint).Port);
            Assert.Equal(3, MyConstResource.PrenticeList);
            Assert.Equal("徒弟数:3", TextOf(Apprent + "PrenticeIndex"));
            Assert.Equal("300", TextOf(Apprent + "Prentice"));            // apprentices' ads today: 3 + 2 + 1, 50 each
            Assert.Equal("￥1550", TextOf(Apprent + "AccumuPrentice"));   // all their ads: 20 + 10 + 1
            Assert.Equal("￥3130", TextOf(Apprent + "AccumuEarnings"));   // + their rewards 1000 + 500 (+ null) + disciple's 8 ads x 10
            Assert.Equal("40", TextOf(Apprent + "Disciple"));              // the disciple's 4 ads today, 10 each
            Assert.Equal(3, Find(Apprent + "MyApprentView/Content").transform.childCount);
            // The reward adds 3000 coins, and upGold reports ten times that amount, as with the
            // other coin reports.
            Assert.Equal(1200 + 3000, MyConstResource.UserCoin);   // logged in with 1200
            Assert.Contains("upGold(30000, 20, 累计收徒奖励)", Host.AndroidCalls);
            Assert.DoesNotContain(Host.Logs, l => l?.StartsWith("Error:") == true);
        }
        finally
        {
            server.Stop();
            PortUrl.IsDebug = PortUrl.IsStage = true;
        }
    }

    [Fact]
    public void WithoutTheServerTheApprenticePageLogsTheError()
    {
        // Starting and stopping a listener yields a port that was free a moment ago, so the game's
        // connection attempt is refused.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();   // a free port that nothing listens on
        try
        {
            OpenApprentices(port);
            // The failed connection is logged along with the page's own error text, no coins are
            // claimed and the apprentice list stays empty.
            Assert.Contains(Host.Logs, l => l?.StartsWith("Cannot connect to destination host") == true);
            Assert.Contains("错误请求", Host.Logs);
            Assert.DoesNotContain(Host.AndroidCalls, c => c.StartsWith("upGold"));
            Assert.DoesNotContain(Host.Logs, l => l?.StartsWith("Error:") == true);
            Assert.Equal(0, Find(Apprent + "MyApprentView/Content").transform.childCount);
        }
        finally { PortUrl.IsDebug = PortUrl.IsStage = true; }
    }
}
