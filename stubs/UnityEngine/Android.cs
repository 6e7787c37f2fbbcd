// Stand-in for the Unity engine's Android bridge (AndroidJavaClass/AndroidJavaObject). There is no Java side: the
// billing and ad services behind it answer unpaid and no-ad. A `Pay` call is answered by the message `payFail` to
// the SDK object, a video-ad call by `getVideoADResult("false")`; `exitGame` quits the player; other calls do nothing
// and return defaults.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // The object the Java side sends its answers to (UnitySendMessage).
        public const string SdkObjectName = "SDKMannger";

        static bool answersPaid;

        // Only a test's own call switches billing to answer paid.
        public static void AnswerPaidForTests(bool paid) { answersPaid = paid; }

        internal static void ResetBridge() { answersPaid = false; }

        public void Call(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "Pay":
                    string id = args.Length > 0 ? Convert.ToString(args[0]) : "";
                    Debug.Log("Billing: Pay " + id + " -> " + (answersPaid ? "paySucessful" : "payFail"));
                    Answer(answersPaid ? "paySucessful" : "payFail", id);
                    break;
                case "startVideoActivity":
                case "startInterstitialActivity":
                    if (methodName == "startVideoActivity" || (args.Length > 0 && Convert.ToInt32(args[0]) == 1))
                        Answer("getVideoADResult", "false");
                    break;
                case "exitGame":
                    Application.Quit();
                    break;
            }
        }

        public T Call<T>(string methodName, params object[] args) { return default(T); }

        public T GetStatic<T>(string fieldName) where T : class
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : null;
        }

        // The answer comes back on a later frame, as Java's UnitySendMessage does.
        static void Answer(string message, string value)
        {
            Engine.After(0f, () =>
            {
                GameObject sdk = GameObject.Find(SdkObjectName);
                if (sdk) sdk.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
            });
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
