using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Fetches the files that the game gets after install, such as the next scenes, from the assets server
/// into the persistent data folder.
/// </summary>
public class AssetsController : MonoBehaviour
{
    private static readonly HttpClient client = new HttpClient();

    /// <summary>
    /// The assets server's address, ending in a slash; a file's name is added to it.
    /// </summary>
    public string assetsServerUrl;

    /// <summary>
    /// Looks for the file named after the type and number, such as "scene7", in the persistent data
    /// folder. Where it is missing, or where downloadAgain asks for it, the file is downloaded without
    /// holding up the frames and saved there; a failed download logs a warning and leaves no file.
    /// </summary>
    public IEnumerator CheckAsset(bool downloadAgain, Enums.TypeOfFilesForDownload type, int number)
    {
        string fileName = type.ToString().ToLowerInvariant() + number;
        string path = Path.Combine(Application.persistentDataPath, fileName);
        if (File.Exists(path) && !downloadAgain)
            yield break;

        Task<byte[]> download = client.GetByteArrayAsync(assetsServerUrl + fileName);
        while (!download.IsCompleted)
            yield return null;

        if (download.IsCompletedSuccessfully)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllBytes(path, download.Result);
        }
        else
            Debug.LogWarning("The download of " + fileName + " failed: " + download.Exception?.GetBaseException().Message);
    }
}
