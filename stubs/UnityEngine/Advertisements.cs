// Stand-in for Unity Ads (UnityEngine.Advertisements): there is no ad network here, so no video is
// ever ready.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            return false;
        }
    }
}
