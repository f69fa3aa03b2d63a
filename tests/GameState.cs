using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's static state for the tests, set as the game sets it at install and at start.
/// </summary>
public static class GameState
{
    /// <summary>
    /// A new install: an empty persistent data folder, no stats sent, no level picked, and the game
    /// started on it.
    /// </summary>
    public static void FreshInstall()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
        BannerAndInterstital.Instance.sentStats.Clear();
        GeneralSettings.currentLevel = 0;
        GeneralSettings.keysToRepeat.Clear();
        GeneralSettings.world2GameNumberInLevel[0] = 1;
        Restart();
    }

    /// <summary>
    /// The next start of the game: PlayerPrefs saved as on quit and read again, and no scene loaded.
    /// </summary>
    public static void Restart()
    {
        PlayerPrefs.Save();
        GeneralSettings.ReadPlayerPrefs();
        Variables.ReadPlayerPrefs();
        FrameLoop.Clear();
    }
}

/// <summary>
/// An assets server on 127.0.0.1 for the tests: it serves the files that it is given by name, answers
/// 404 for any other, and keeps the paths asked for.
/// </summary>
public sealed class AssetsServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private readonly Dictionary<string, string> files;
    public readonly List<string> requests = new List<string>();
    public readonly string url;

    public AssetsServer(Dictionary<string, string> files)
    {
        this.files = files;
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(url);
        listener.Start();
        Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            string name = context.Request.Url.AbsolutePath.TrimStart('/');
            lock (requests) requests.Add(name);
            if (files.TryGetValue(name, out string content))
            {
                byte[] body = System.Text.Encoding.UTF8.GetBytes(content);
                await context.Response.OutputStream.WriteAsync(body);
            }
            else
                context.Response.StatusCode = 404;
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
