using Jotunn.Managers;
using UnityEngine;

namespace WelraLio
{
    /// <summary>
    /// Gives the registered lamps the banner interaction, so a lamp switches its light as a
    /// banner does.
    /// </summary>
    public static class LampInteractionRegistry
    {
        public static void RegisterAll()
        {
            foreach (var reg in RelicRegistrar.AllRegistrations)
            {
                // Matched case-insensitively on the prefab name, like the banner rule.
                if (!reg.PrefabName.ToLowerInvariant().Contains("lamp")) continue;

                GameObject prefab = PrefabManager.Instance.GetPrefab(reg.PrefabName);
                if (prefab == null)
                {
                    Jotunn.Logger.LogWarning($"[WelraLio] Lamp prefab not found: {reg.PrefabName}");
                    continue;
                }

                // Runs on every prefab event, so the component is added only once.
                if (!prefab.GetComponent<BannerInteraction>()) prefab.AddComponent<BannerInteraction>();
            }
        }
    }
}
