// Stand-in for the Android device: the Java classes that ShareUtil reaches through the bridge, with
// only the members it calls. The device's storage is a folder, kept between runs: a granted
// permission is a file in its permissions/ folder, gallery entry N is the file gallery/N. What the
// device shows is printed, one line each, as its log would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using android.app;
using android.content;
using android.content.pm;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static Activity currentActivity;
    }
}

namespace utils.hawk.com.strictmodelutils
{
    public class StrictModeUtils
    {
        public static void Build()
        {
            Console.WriteLine("StrictModeUtils: VM policy relaxed");
        }
    }
}

namespace android
{
    public class Manifest
    {
        public class permission
        {
            public const string WRITE_EXTERNAL_STORAGE = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace android.app
{
    public class Activity
    {
        public readonly string storageFolder;

        public Activity(string storageFolder)
        {
            this.storageFolder = storageFolder;
        }

        /// <summary>
        /// Returns the activity itself, where Android returns a ContentResolver; insertImage takes
        /// that activity to find the storage folder.
        /// </summary>
        public Activity getContentResolver()
        {
            return this;
        }

        public Activity getApplicationContext()
        {
            return this;
        }

        /// <summary>
        /// Runs the runnable at once on the calling thread, where Android posts it to the UI thread
        /// when called from another thread.
        /// </summary>
        public void runOnUiThread(AndroidJavaRunnable runnable)
        {
            runnable();
        }

        public void startActivity(Intent intent)
        {
            Console.WriteLine("startActivity: " + intent);
        }
    }
}

namespace android.content
{
    public class Intent
    {
        public const string ACTION_SEND = "android.intent.action.SEND";
        public const string EXTRA_STREAM = "android.intent.extra.STREAM";
        public const string EXTRA_TEXT = "android.intent.extra.TEXT";

        private string action;
        private string type;
        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent setAction(string action)
        {
            this.action = action;
            return this;
        }

        public Intent setType(string type)
        {
            this.type = type;
            return this;
        }

        public Intent putExtra(string name, object value)
        {
            extras[name] = value;
            return this;
        }

        public static Intent createChooser(Intent target, string title)
        {
            return new Intent().setAction("android.intent.action.CHOOSER").putExtra("android.intent.extra.INTENT", target).putExtra("android.intent.extra.TITLE", title);
        }

        public override string ToString()
        {
            return "Intent { act=" + action + (type == null ? "" : " typ=" + type) + " extras={" + string.Join(", ", extras.Select(extra => extra.Key + "=" + extra.Value)) + "} }";
        }
    }
}

namespace android.content.pm
{
    public class PackageManager
    {
        public const int PERMISSION_GRANTED = 0;
        public const int PERMISSION_DENIED = -1;
    }
}

namespace android.net
{
    public class Uri
    {
        private readonly string uriString;

        private Uri(string uriString)
        {
            this.uriString = uriString;
        }

        public static Uri parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return uriString;
        }
    }
}

namespace android.provider
{
    public class MediaStore
    {
        public class Images
        {
            public class Media
            {
                public static string insertImage(Activity resolver, string imagePath, string name, string description)
                {
                    if (!File.Exists(imagePath))
                        throw new AndroidJavaException("java.io.FileNotFoundException: " + imagePath);
                    if (android.support.v4.content.ContextCompat.checkSelfPermission(resolver, Manifest.permission.WRITE_EXTERNAL_STORAGE) != PackageManager.PERMISSION_GRANTED)
                        return null;
                    DirectoryInfo gallery = Directory.CreateDirectory(Path.Combine(resolver.storageFolder, "gallery"));
                    int entry = gallery.GetFiles().Length + 1;
                    File.Copy(imagePath, Path.Combine(gallery.FullName, entry.ToString()));
                    return "content://media/external/images/media/" + entry;
                }
            }
        }
    }
}

namespace android.support.v4.content
{
    public class ContextCompat
    {
        public static int checkSelfPermission(Activity context, string permission)
        {
            return File.Exists(Path.Combine(context.storageFolder, "permissions", permission)) ? PackageManager.PERMISSION_GRANTED : PackageManager.PERMISSION_DENIED;
        }
    }
}

namespace android.support.v4.app
{
    public class ActivityCompat
    {
        /// <summary>
        /// Grants every permission before returning, where Android shows a dialog and reports the
        /// answer later through the activity's permission result callback.
        /// </summary>
        public static void requestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Console.WriteLine("requestPermissions: " + string.Join(", ", permissions) + " (request code " + requestCode + ")");
            // The user answers Allow.
            string granted = Directory.CreateDirectory(Path.Combine(activity.storageFolder, "permissions")).FullName;
            foreach (string permission in permissions)
                File.WriteAllText(Path.Combine(granted, permission), "");
        }
    }
}

namespace android.widget
{
    public class Toast
    {
        public const int LENGTH_LONG = 1;

        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored here, where Android uses it for how long the toast stays on
        /// screen.
        /// </summary>
        public static Toast makeText(Activity context, string text, int duration)
        {
            return new Toast(text);
        }

        public void show()
        {
            Console.WriteLine("Toast: " + text);
        }
    }
}
