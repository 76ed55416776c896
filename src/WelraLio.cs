/*
 * Sets up the plugin: it applies Harmony patches, adds a configurable hammer category, passes the
 * config to BannerLightRegistry, then loads an asset bundle embedded in the assembly. Relic and
 * lamp registration is deferred until Jotunn raises OnPrefabsRegistered. Every failure while
 * loading the bundle logs an error and returns before that handler is subscribed, so nothing gets
 * registered. RelicRegistration just holds the data for one buildable piece.
 */
using BepInEx;
using Jotunn.Configs;
using Jotunn.Managers;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using HarmonyLib;
using BepInEx.Configuration;

namespace WelraLio
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    public class WelraLio : BaseUnityPlugin
    {
        public const string PluginGUID    = "WelraLio";
        public const string PluginName    = "WelraLio";
        public const string PluginVersion = "1.0.2";

        private AssetBundle relicsBundle;

        public static ConfigEntry<string> PlayerPreferredCategory;

        private void Awake()
        {
            // Initialize Harmony
            var harmony = new Harmony("syrino.regions.harmony");
            // PatchAll applies every Harmony-attributed patch class found in this assembly.
            harmony.PatchAll();

            // Setup Hammer UI Tab
            PlayerPreferredCategory = Config.Bind("UI", "CustomHammerTab", "WelraLio", "Custom hammer tab category name");
            PieceManager.Instance.AddPieceCategory(PlayerPreferredCategory.Value);

            // Initialize Rune Colors
            BannerLightRegistry.Initialize(Config);

            // Load Embedded AssetBundle (Case-Insensitive)
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            // Lowercasing makes the match case-insensitive; if several resource names contain the
            // text, the first one in manifest order is used.
            string resourceName = currentAssembly.GetManifestResourceNames()
                .FirstOrDefault(r => r.ToLower().Contains("regions"));

            if (string.IsNullOrEmpty(resourceName))
            {
                Logger.LogError("Could not find embedded asset bundle resource containing 'regions'.");
                return;
            }

            using (Stream stream = currentAssembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null) { Logger.LogError($"Embedded asset bundle stream was null for '{resourceName}'."); return; }

                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    // The whole resource is buffered into a byte array because LoadFromMemory
                    // takes bytes rather than a stream.
                    relicsBundle = AssetBundle.LoadFromMemory(ms.ToArray());
                }
            }

            // LoadFromMemory yields null on failure, and returning here leaves RegisterNow
            // unsubscribed.
            if (relicsBundle == null) { Logger.LogError("Failed to load AssetBundle from embedded resource!"); return; }

            // Hook into Jotunn's OnPrefabsRegistered
            PrefabManager.OnPrefabsRegistered += RegisterNow;
        }

        /// <summary>
        /// Runs from Jotunn's prefab event, so the bundle's prefabs are registered after the game's
        /// own prefabs exist.
        /// </summary>
        private void RegisterNow()
        {
            if (relicsBundle == null) return;

            RelicRegistrar.RegisterAllRelics(relicsBundle);
            LampInteractionRegistry.RegisterAll();

            Logger.LogInfo($"[WelraLio] Registration complete. Hammer tab: '{PlayerPreferredCategory.Value}'.");
        }
    }

    public class RelicRegistration
    {
        public string PrefabName;
        public string DisplayName;
        public RequirementConfig[] Requirements;
        public string Description;
        public int Comfort;

        /// <summary>
        /// Comfort defaults to 0 when the caller omits it.
        /// </summary>
        public RelicRegistration(string prefab, string display, RequirementConfig[] reqs, string desc, int comfort = 0)
        {
            PrefabName   = prefab;
            DisplayName  = display;
            Requirements = reqs;
            Description  = desc;
            Comfort      = comfort;
        }
    }
}
