/*
 * Runs ShareUtil against the stub device and reads what the device shows from the console. xUnit
 * builds a new instance for each test, so each test gets its own random storage folder under the
 * temp path. That folder is set as the current activity's storage and deleted afterwards.
 * DeviceLines swaps Console.Out for a buffer and returns its non-empty lines.
 */
using System;
using System.IO;
using com.unity3d.player;
using Xunit;

// One class: the tests share the console and UnityPlayer.currentActivity.
public class ShareUtilTests : IDisposable
{
    private readonly string storage = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public ShareUtilTests()
    {
        UnityPlayer.currentActivity = new android.app.Activity(storage);
    }

    public void Dispose()
    {
        Directory.Delete(storage, true);
    }

    private static string[] DeviceLines(Action job)
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        job();
        return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void ShareNativeAsksForStorageThenOpensTheShareMenu()
    {
        // The random storage folder does not exist yet, so it is made here to hold the picture.
        string picture = Path.Combine(Directory.CreateDirectory(storage).FullName, "picture.png");
        File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });

        Assert.Equal(new[] {
            "StrictModeUtils: VM policy relaxed",
            "requestPermissions: android.permission.WRITE_EXTERNAL_STORAGE (request code 0)",
            "Toast: 分享功能需要保存到SD卡,请允许." }, DeviceLines(() => ShareUtil.ShareNative("Beat my score", picture, "", "My score")));

        // On the second call, the permission file written by the first call is found, so the image
        // becomes gallery entry 1 and the chooser starts; only the second printed line is checked.
        Assert.Equal("startActivity: Intent { act=android.intent.action.CHOOSER extras={android.intent.extra.INTENT="
            + "Intent { act=android.intent.action.SEND typ=image/png extras={android.intent.extra.STREAM=content://media/external/images/media/1, "
            + "android.intent.extra.TEXT=Beat my score} }, android.intent.extra.TITLE=My score} }",
            DeviceLines(() => ShareUtil.ShareNative("Beat my score", picture, "", "My score"))[1]);
        Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(storage, "gallery", "1")));
    }

    [Fact]
    public void RequestPermissionsAsksOnlyForWhatIsNotGranted()
    {
        Assert.Equal(new[] { "requestPermissions: android.permission.WRITE_EXTERNAL_STORAGE (request code 0)" },
            DeviceLines(() => ShareUtil.RequestPermissions("WRITE_EXTERNAL_STORAGE")));
        // The first request wrote the permission file, so the second request asks for nothing and
        // prints nothing.
        Assert.Empty(DeviceLines(() => ShareUtil.RequestPermissions("WRITE_EXTERNAL_STORAGE")));
    }
}
