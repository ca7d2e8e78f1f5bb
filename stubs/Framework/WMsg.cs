// Stand-in for the suite's message catalog (WMsg). The catalog is not part of this code, so each key answers itself.
namespace WMsg
{
    public static class MsgManager
    {
        public static string GetMessage(string sKey) { return sKey; }
    }
}
