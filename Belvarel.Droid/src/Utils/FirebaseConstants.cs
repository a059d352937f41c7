/*
 * Holds the Firebase API key, application id and sender id as string constants.
 */
using System;
namespace Belvarel.Droid.Utils
{
    public class FirebaseConstants
    {
        public const string ApiKey = "YOUR_FIREBASE_API_KEY";
        public const string ApplicationId = "YOUR_FIREBASE_APPLICATION_ID";
        public const string SenderId = "YOUR_FIREBASE_SENDER_ID";
    }
}
