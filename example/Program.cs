// The host's part: the Unity player starts its activity on the storage folder "device" in the
// current directory, then a share button calls ShareUtil. Usage: IMAGE TEXT [SUBJECT [URL]]
com.unity3d.player.UnityPlayer.currentActivity = new android.app.Activity("device");
ShareUtil.ShareNative(args[1], args[0], args.Length > 3 ? args[3] : "", args.Length > 2 ? args[2] : "");
