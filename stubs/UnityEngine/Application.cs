// Stand-in for Unity's Application: the device language comes from the LANG environment variable
// (LANG=ko_KR.UTF-8 gives Korean); Quit sends OnApplicationQuit to every live behaviour.
using System;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        Korean,
        Unknown,
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(lang))
                    lang = Environment.GetEnvironmentVariable("LANG");
                if (string.IsNullOrEmpty(lang) || lang.Length < 2)
                    return SystemLanguage.Unknown;
                switch (lang.Substring(0, 2).ToLowerInvariant())
                {
                    case "en": return SystemLanguage.English;
                    case "ko": return SystemLanguage.Korean;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// Unlike Unity's Quit, which ends the player, this only sends OnApplicationQuit and
        /// returns, so execution carries on afterwards.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in EngineLoop.awokenBehaviours())
            {
                if (EngineLoop.isLive(mb))
                    mb.callMessage("OnApplicationQuit");
            }
        }
    }
}
