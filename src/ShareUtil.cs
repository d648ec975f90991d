/*
 * Shares an image and text from Unity through Android's share chooser, calling Java classes over
 * JNI. ShareNative first copies the image into the system media store. If that fails, it asks for
 * storage write permission and shows a toast on the UI thread instead of sharing. Otherwise it
 * sends the returned media URI and the text in an ACTION_SEND intent. Each method fetches the
 * current activity itself, so the calls share no state.
 */
using System;

using UnityEngine;


public class ShareUtil
{
    public ShareUtil()
    {
    }

    /// <summary>
    /// 分享
    /// </summary>
    /// <param name="shareText">分享文案</param>
    /// <param name="imagePath">分享图片路径</param>
    /// <param name="url">分享链接</param>
    /// <param name="subject">分享标题</param>
    /// <param name="overrideFile">是否覆盖掉分享图片的路径.</param>
    public static void ShareNative(string shareText, string imagePath, string url, string subject = "", bool overrideFile = false)
    {
        // Calls the static Build method of a Java helper class before any other Android call in
        // each share.
        AndroidJavaClass strictModeUtilsClass = new AndroidJavaClass("utils.hawk.com.strictmodelutils.StrictModeUtils");
        strictModeUtilsClass.CallStatic("Build");

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        //判断是否存储授权
        AndroidJavaObject imageObj = insertImageToSystem(currentActivity, imagePath);
        // A null result means the media insert failed and a permission request has already been
        // made, so the share is abandoned and the user must share again after granting. The toast
        // goes through runOnUiThread so that it is shown on the Android UI thread.
        if (imageObj == null)
        {
            currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(ShowToast));
            return;
        }
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        // insertImage returns the new media entry's URI as a Java string, so it is parsed into a
        // Uri before being attached as EXTRA_STREAM.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", imageObj);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        intentObject.Call<AndroidJavaObject>("setType", "image/png");
        // The link follows the text in EXTRA_TEXT, the text that share targets read.
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), string.IsNullOrEmpty(url) ? shareText : shareText + " " + url);
        // The subject becomes the chooser dialog's title, not an intent extra; with the default
        // empty string the title is empty.
        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
        currentActivity.Call("startActivity", chooser);
    }

    /// <summary>
    /// MediaStore.Images.Media.insertImage copies the file at imagePath into the media store and
    /// returns its URI string, or null on failure. On null it requests WRITE_EXTERNAL_STORAGE and
    /// returns null without waiting for the user's answer.
    /// </summary>
    private static AndroidJavaObject insertImageToSystem(AndroidJavaObject currentActivity, string imagePath)
    {
        AndroidJavaClass mediaStoreImagesMediaClass = new AndroidJavaClass("android.provider.MediaStore$Images$Media");
        AndroidJavaObject imageObj = mediaStoreImagesMediaClass.CallStatic<AndroidJavaObject>("insertImage", currentActivity.Call<AndroidJavaObject>("getContentResolver"), imagePath, "SHARE_PIC_CROSS", "Word Cross 分享的图片");
        if (imageObj == null)
        {
            RequestPermissions("WRITE_EXTERNAL_STORAGE");
            return null;
        }
        return imageObj;
    }

    /// <summary>
    /// Each name is read as a field of Manifest.permission, so "WRITE_EXTERNAL_STORAGE" resolves to
    /// the full permission string. Only permissions not yet granted are requested, one request per
    /// name, all with request code 0, and the method returns without waiting for the result.
    /// </summary>
    public static void RequestPermissions(params string[] permissions)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        var contextCompatClass = new AndroidJavaClass("android.support.v4.content.ContextCompat");
        var permissionClass = new AndroidJavaClass("android.Manifest$permission");
        var packageManager = new AndroidJavaClass("android.content.pm.PackageManager");
        var activityCompatClass = new AndroidJavaClass("android.support.v4.app.ActivityCompat");
        foreach (var permission in permissions)
        {
            if (contextCompatClass.CallStatic<int>("checkSelfPermission", currentActivity, permissionClass.GetStatic<string>(permission)) != packageManager.GetStatic<int>("PERMISSION_GRANTED"))
            {
                // 应用还没有被授权，申请授权弹出对话框
                activityCompatClass.CallStatic("requestPermissions", currentActivity, new string[] { permissionClass.GetStatic<string>(permission) }, 0);
            }
        }
    }

    public static void ShowToast()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        AndroidJavaClass toastClass = new AndroidJavaClass("android.widget.Toast");
        // The message is built as a java.lang.String so it can be passed to makeText as its text,
        // together with the application context.
        AndroidJavaObject textObj = new AndroidJavaObject("java.lang.String", "分享功能需要保存到SD卡,请允许.");

        AndroidJavaObject toastObj = toastClass.CallStatic<AndroidJavaObject>("makeText", context, textObj, toastClass.GetStatic<int>("LENGTH_LONG"));
        toastObj.Call("show");
    }
}
