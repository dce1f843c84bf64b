/*
 * Exposes VER as a const, so callers read it without creating an instance.
 */
namespace WinConf500_CSharp
{
    public class TVersion
    {
        public const string VER = "1.4.8";

        public TVersion( )
        {
            ;
        }
    }
}
