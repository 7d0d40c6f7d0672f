// Does the engine's part for the sharing menu: creates SharingMenu and calls the public method
// that the first argument names, as a button's OnClick does.
public class Program
{
    public static void Main( string[] args )
    {
        SharingMenu menu = new SharingMenu();
        typeof( SharingMenu ).GetMethod( args[ 0 ] ).Invoke( menu, null );
    }
}
