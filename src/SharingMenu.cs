/*
 * Opens share pages for a fixed store link on two social sites and, on Android, downloads one of
 * four images, saves it to the app's persistent data folder and hands it to the system share
 * sheet. The two link methods only build a query string and open it in the browser at once.
 * ShareGIFAndroid starts ShareIAn as a coroutine, so the download runs across frames, and the file
 * must be fully written before the intent that points at its path is built.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class SharingMenu : MonoBehaviour
{
    private string AppId = "YOUR_FACEBOOK_APP_ID";
    private string ShareUrl = "http://www.facebook.com/dialog/feed";

    public void ShareVKVideo()
    {
        Application.OpenURL( "http://vk.com/share.php?url=https://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney&title=\n" +
            "Лучший кликер со Стикманом!\n https://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney&description=\nЛучший кликер со Стикманом!\n" +
            "#stickmanmoney #zenvirel" );
    }

    public void ShareFacebookVideo()
    {
        Application.OpenURL( ShareUrl + "?app_id=" + AppId + "&link=" + WWW.EscapeURL("https://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney") + "&name=" + WWW.EscapeURL("Stickman money") + "&caption=" +
            WWW.EscapeURL("The best clicker with the Stickman!") + "&description=" + WWW.EscapeURL("#stickmanmoney #zenvirel\nhttps://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney" ) );
    }
    
    public void ShareGIFAndroid()
    {
        // The coroutine is started by its string name, so renaming ShareIAn means changing this
        // string too.
        StartCoroutine( "ShareIAn" );
    }
    
     public IEnumerator ShareIAn()
    {
        String imagesLink1 = "http://s016.radikal.ru/i336/1610/3a/a25118dd22fc.png";
        String imagesLink2 = "http://s017.radikal.ru/i419/1610/15/7a2cd60b3b76.png";
        String imagesLink3 = "http://s09.radikal.ru/i182/1610/ab/e802af702365.png";
        String imagesLink4 = "http://s015.radikal.ru/i332/1610/43/6cdb56b6212b.png";
        // Fixed file name, so each share overwrites the image from the one before.
        String path = Application.persistentDataPath + "/screen.png";
        
        // выбираем рандомную гифку из списка
        int imgRandom = UnityEngine.Random.Range( 0,4 );
        
        String gifLink = imagesLink1;
        
        if( imgRandom == 0 )
        {
            gifLink = imagesLink1;
        }
        
        if( imgRandom == 1 )
        {
            gifLink = imagesLink2;
        }
        
        if( imgRandom == 2 )
        {
            gifLink = imagesLink3;
        }
        
        if( imgRandom == 3 )
        {
            gifLink = imagesLink4;
        }
        
        WWW www = new WWW( gifLink );	// передаем ссылку на файл
        
        // Suspends the coroutine until the download ends, whether it succeeds or fails.
        yield return www;
        
        // On a failed download nothing is shared, so the share sheet never gets a stale image or a
        // path with no file.
        if( www != null && www.isDone && www.error == null )
        {
            // FileMode.Create replaces any existing file at this path.
            FileStream fout = new FileStream( path, FileMode.Create );	// записываем файл в устройство
            fout.Write( www.bytes, 0, www.bytes.Length );
            fout.Close();
        }
        else
        {
            yield break;
        }
        
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        // Built from the same path the file was just written to, so the receiving app reads the
        // freshly saved image.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file:///" + path ); // передаем файл Uri в intent
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), "The best clicker with the Stickman!\n#stickmanmoney#zenvirel");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "The best clicker with the Stickman!\n#stickmanmoney#zenvirel\nhttps://play.google.com/store/apps/details?id=com.zenvirel.stickmanmoney");
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        AndroidJavaClass unity = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>( "currentActivity" );
        // The intent is started directly on the Unity player's current activity.
        currentActivity.Call( "startActivity", intentObject );	// запускаем шаринг
    }
}
