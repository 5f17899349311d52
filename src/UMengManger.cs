/*
 * Lazily created singleton that starts Umeng analytics with a platform-specific key and channel,
 * then marks the Start level as begun.
 */
using UnityEngine;

public class UMengManger : MonoBehaviour {

	private static UMengManger _instance;
	public static UMengManger instance{
		get{
			if (_instance == null) {
				// The host object survives scene loads via DontDestroyOnLoad, so later calls reuse
				// this one instance.
				GameObject ga = new GameObject ();
				ga.AddComponent<UMengManger> ();
				DontDestroyOnLoad (ga);
				_instance = ga.GetComponent<UMengManger>();
			}
			return _instance;	}
	}

	private string androidID="YOUR_UMENG_ANDROID_APP_KEY";
	private string iosID="YOUR_UMENG_IOS_APP_KEY";
	
	public void Init(){	//初始化友盟
		// Any platform other than Android, including the editor, uses the iOS key and channel.
		string id=iosID;
		string channelID="App Store";
		if(Application.platform==RuntimePlatform.Android){
			id=androidID;
			channelID="Google Play";
		}
		Umeng.Analytics.StartWithAppKeyAndChannelId(id,channelID);
		Umeng.Analytics.SetLogEnabled (true);
		Umeng.GA.StartLevel ("Start");
	}

	void Update () {
	
	}

}
