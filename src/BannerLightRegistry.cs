using BepInEx.Configuration;
using UnityEngine;

namespace WelraLio
{
    /// <summary>
    /// Holds the rune colour setting and gives each relic prefab its rune light in that colour.
    /// </summary>
    public static class BannerLightRegistry
    {
        public static ConfigEntry<Color> RuneColor;

        public static void Initialize(ConfigFile config)
        {
            RuneColor = config.Bind("Lights", "RuneColor", new Color(0.2f, 0.6f, 1f, 1f),
                "Colour of the rune light on banners, gates and lamps");
        }

        public static void Register(GameObject prefab)
        {
            // The bundle prefab's own light is kept and recoloured; a prefab without one gets one.
            Light light = prefab.GetComponentInChildren<Light>();
            if (light == null) light = prefab.AddComponent<Light>();
            light.color = RuneColor.Value;
        }
    }
}
