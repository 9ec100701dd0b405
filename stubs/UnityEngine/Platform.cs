// Stand-in for the Unity engine: audio, meshes, physics components, scenes, the Android activity and the web.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        /// <summary>Plays nothing aloud; playing a missing (null) clip does nothing, as in Unity.</summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Material : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public int[] triangles;
    }

    public class MeshFilter : Component { public Mesh mesh; }
    public class MeshRenderer : Component { public Material material; }
    public class Collider : Component { }
    public class Rigidbody : Component { public bool useGravity = true; }

    /// <summary>The Android activity's stand-in: each call is printed and kept (Host.AndroidCalls); it never answers.
    /// Its answers (UnitySendMessage) come from the host.</summary>
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args.Select(a => a is bool b ? (b ? "true" : "false") : Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")";
            Host.AndroidCalls.Add(call);
            Console.WriteLine("android: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject activity = new AndroidJavaObject();
        readonly string className;
        public AndroidJavaClass(string className) { this.className = className; }

        /// <summary>
        /// Only UnityPlayer.currentActivity is known; any other field throws
        /// InvalidOperationException, while Unity reads any static Java field.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (T)(object)activity;
            throw new InvalidOperationException("no Java field " + className + "." + fieldName);
        }
    }

    /// <summary>A real HTTP GET, done when a coroutine waits on it.</summary>
    public class WWW : CustomYieldInstruction
    {
        readonly Task<(byte[] body, string error)> request;
        public WWW(string url) { request = Networking.UnityWebRequest.Fetch(url, null); }
        /// <summary>
        /// This blocks the calling thread until the download ends, whereas Unity keeps the
        /// coroutine waiting across frames.
        /// </summary>
        public override bool keepWaiting { get { request.Wait(); return false; } }
        public byte[] bytes { get { return request.Result.body ?? new byte[0]; } }
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Requests time out after ten seconds, while Unity's default timeout of zero means none.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly string url;
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Task<(byte[] body, string error)> request;

        UnityWebRequest(string url) { this.url = url; }
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }

        public void SetRequestHeader(string name, string value) { headers[name] = value; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            request = Fetch(url, headers);
            return new UnityWebRequestAsyncOperation(request);
        }

        public bool isNetworkError { get { return request.Result.body == null; } }
        public bool isHttpError { get { return request.Result.body != null && request.Result.error != null; } }
        public string error { get { return request.Result.error; } }
        public DownloadHandler downloadHandler { get { return new DownloadHandler(request.Result.body); } }
        public void Dispose() { }

        internal static async Task<(byte[], string)> Fetch(string url, Dictionary<string, string> headers)
        {
            try
            {
                using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    if (headers != null) foreach (var h in headers) message.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (HttpResponseMessage response = await client.SendAsync(message))
                    {
                        byte[] body = await response.Content.ReadAsByteArrayAsync();
                        return (body, response.IsSuccessStatusCode ? null : "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase);
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException || e is UriFormatException)
            {
                return (null, "Cannot connect to destination host: " + e.Message);
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly Task request;
        internal UnityWebRequestAsyncOperation(Task request) { this.request = request; }
        /// <summary>
        /// This blocks until the request ends instead of reporting progress per frame as Unity
        /// does.
        /// </summary>
        public override bool isDone { get { request.Wait(); return true; } }
    }

    public class DownloadHandler
    {
        readonly byte[] data;
        internal DownloadHandler(byte[] data) { this.data = data; }
        public string text { get { return data == null ? "" : System.Text.Encoding.UTF8.GetString(data); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly List<(string scene, AsyncOperation op)> loading = new List<(string, AsyncOperation)>();

        /// <summary>Loads the scene at the end of this frame; what DontDestroyOnLoad kept stays.</summary>
        public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            loading.Add((sceneName, op));
            return op;
        }

        internal static void ActivateLoaded()
        {
            foreach (var l in loading.Where(l => l.op.allowSceneActivation).ToList())
            {
                loading.Remove(l);
                l.op.isDone = true;
                Host.pendingScene = l.scene;
            }
        }
    }
}
