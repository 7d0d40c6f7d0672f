// A plain stand-in for the Unity engine, which is not here: only the members that the scripts call.
// The browser and the device's Java side are stood for by lines written to standard output.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Runs the script's coroutine of that name to its end at once.
        public void StartCoroutine( string methodName )
        {
            MethodInfo method = GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
            IEnumerator routine = (IEnumerator)method.Invoke( this, null );
            while( routine.MoveNext() )
            {
            }
        }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string local = Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create );
                return Directory.CreateDirectory( Path.Combine( local, "Assembly-CSharp" ) ).FullName;
            }
        }

        // Stands for the browser.
        public static void OpenURL( string url )
        {
            Console.WriteLine( url );
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        // max is excluded.
        public static int Range( int min, int max )
        {
            return random.Next( min, max );
        }
    }

    public class WWW
    {
        public bool isDone;
        public string error;
        public byte[] bytes;

        // Returns when the download has ended; HttpClient's own http_proxy setting stays in force.
        public WWW( string url )
        {
            using( HttpClient client = new HttpClient() )
            {
                try
                {
                    bytes = client.GetByteArrayAsync( url ).GetAwaiter().GetResult();
                }
                catch( Exception e )
                {
                    error = e.Message;
                }
            }
            isDone = true;
        }

        public static string EscapeURL( string s )
        {
            return WebUtility.UrlEncode( s );
        }
    }

    // Stands for an object on the device's Java side, named by the calls that made it.
    public class AndroidJavaObject
    {
        private string name;

        public AndroidJavaObject( string className )
        {
            name = className;
        }

        // A static field, as a string or as an object of that name.
        public T GetStatic<T>( string fieldName )
        {
            return Named<T>( name + "." + fieldName );
        }

        public T CallStatic<T>( string methodName, params object[] args )
        {
            return Named<T>( Called( methodName, args ) );
        }

        // Returns the object itself, as the intent's setters return the intent.
        public T Call<T>( string methodName, params object[] args )
        {
            name = Called( methodName, args );
            return (T)(object)this;
        }

        // The call that reaches the device.
        public void Call( string methodName, params object[] args )
        {
            Console.WriteLine( Called( methodName, args ) );
        }

        public override string ToString()
        {
            return name;
        }

        private string Called( string methodName, object[] args )
        {
            return name + "." + methodName + "(" + string.Join( ", ", args ) + ")";
        }

        private static T Named<T>( string value )
        {
            if( typeof( T ) == typeof( string ) )
            {
                return (T)(object)value;
            }
            return (T)(object)new AndroidJavaObject( value );
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass( string className ) : base( className )
        {
        }
    }
}
