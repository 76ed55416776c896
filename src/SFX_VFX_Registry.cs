/*
 * Maps a build piece's prefab name to four effect prefabs: one pair for placing the piece and one
 * pair for destroying it. A fixed set of names selects the wood effects, and every other name
 * selects the stone ones. Callers pass the name to GetEffects and receive the prefabs through out
 * parameters. Each prefab is looked up by name in ZNetScene.instance at call time, so nothing is
 * cached, and the results are only non-null once the scene instance exists.
 */
using System.Collections.Generic;
using UnityEngine;


namespace WelraLio
{
    public static class SFX_VFX_Registry
    {
        /// <summary>
        /// Built once with the default string comparer, so matching is exact and case-sensitive.
        /// For example, "Rome_Wall_Banner" gets wood effects, while "rome_wall_banner" or
        /// "Rome_Wall" falls through to stone. Any new wood piece needs its exact prefab name added
        /// here.
        /// </summary>
        private static readonly HashSet<string> WoodObjects = new()
        {
            "Syrino_Gate_Banner", "Deadwood_Gate_Banner", "Frostwood_Gate_Banner", "Darkwood_Gate_Banner",
            "Whitewood_Gate_Banner","Redwood_Gate_Banner","Grimgrove_Gate_Banner","Acacia_Gate_Banner",
            "Scarwood_Gate_Banner","Jadewood_Gate_Banner","JJ_Gate_Banner","Sakura_Gate_Banner","Slayer_Gate_Banner",
            "Egypt_Gate_Banner","Rome_Gate_Banner","Snake_Gate_Banner","Jonestown_Gate_Banner","Jonesland_Gate_Banner",
            "Sandstone_Gate_Banner","Dragonstone_Gate_Banner","Murkwood_Gate_Banner","Pirate_1_Gate_Banner",
            "Pirate_2_Gate_Banner","Pirate_3_Gate_Banner","Pirate_4_Gate_Banner","Whisperwood_Gate_Banner",
            "Blackwood_Gate_Banner","Elmwood_Gate_Banner","Willowwood_Gate_Banner","Silverstone_Gate_Banner",
            "Steelstone_Gate_Banner","Gorilla_Gate_Banner","Orangutan_Gate_Banner","Mandrill_Gate_Banner",
            "Eagle_Gate_Banner","Wyrmwood_Gate_Banner","Syrino_Banner", "Frostwood_Banner", "Deadwood_Banner",
            "Darkwood_Banner", "Whitewood_Banner", "Redwood_Banner", "Grimgrove_Banner", "Acacia_Banner", "Scarwood_Banner",
            "Jadewood_Banner", "JJ_Banner", "Sakura_Banner", "Slayer_Banner", "Egypt_Banner", "Rome_Banner", "Snake_Banner",
            "Jonestown_Banner", "Jonesland_Banner", "Sandstone_Banner", "Dragonstone_Banner", "Murkwood_Banner",
            "Pirate_1_Banner", "Pirate_2_Banner", "Pirate_3_Banner", "Pirate_4_Banner", "Whisperwood_Banner",
            "Blackwood_Banner", "Elmwood_Banner", "Willowwood_Banner", "Silverstone_Banner", "Steelstone_Banner",
            "Gorilla_Banner", "Orangutan_Banner", "Mandrill_Banner", "Eagle_Banner", "Wyrmwood_Banner",
            "Syrino_Wall_Banner", "Deadwood_Wall_Banner", "Frostwood_Wall_Banner",
            "Darkwood_Wall_Banner", "Whitewood_Wall_Banner", "Redwood_Wall_Banner", "Grimgrove_Wall_Banner", "Acacia_Wall_Banner",
            "Scarwood_Wall_Banner", "Jadewood_Wall_Banner", "JJ_Wall_Banner", "Sakura_Wall_Banner", "Slayer_Wall_Banner",
            "Egypt_Wall_Banner", "Rome_Wall_Banner", "Snake_Wall_Banner", "Jonestown_Wall_Banner", "Jonesland_Wall_Banner",
            "Sandstone_Wall_Banner", "Dragonstone_Wall_Banner", "Murkwood_Wall_Banner", "Pirate_1_Wall_Banner",
            "Pirate_2_Wall_Banner", "Pirate_3_Wall_Banner", "Pirate_4_Wall_Banner", "Whisperwood_Wall_Banner",
            "Blackwood_Wall_Banner", "Elmwood_Wall_Banner", "Willowwood_Wall_Banner", "Silverstone_Wall_Banner",
            "Steelstone_Wall_Banner", "Gorilla_Wall_Banner", "Orangutan_Wall_Banner", "Mandrill_Wall_Banner",
            "Eagle_Wall_Banner", "Wyrmwood_Wall_Banner"
        };


        /// <summary>
        /// All four out values are always assigned, possibly null. A null prefabName is not in the
        /// set, as HashSet.Contains accepts null, so it gets the stone effects.
        /// </summary>
        public static void GetEffects(string prefabName, out GameObject vfxPlace, out GameObject sfxPlace, out GameObject destroyVFX, out GameObject destroySFX)
        {

            // This membership test alone decides the material. The two branches differ in three of
            // the four lookups, and the destroyed visual effect is the same prefab in both.
            if (WoodObjects.Contains(prefabName))
            {
                // If ZNetScene has no instance yet, the null-conditional yields null instead of
                // throwing, so callers must handle null prefabs.
                vfxPlace = ZNetScene.instance?.GetPrefab("vfx_Place_wood");
                sfxPlace = ZNetScene.instance?.GetPrefab("sfx_build_hammer_wood");
                destroyVFX = ZNetScene.instance?.GetPrefab("vfx_destroyed");
                destroySFX = ZNetScene.instance?.GetPrefab("sfx_wood_break");
            }
            else
            {
                // Default branch for any name not in WoodObjects, including a wood piece whose
                // name was never added to the set.
                vfxPlace = ZNetScene.instance?.GetPrefab("vfx_Place_stone");
                sfxPlace = ZNetScene.instance?.GetPrefab("sfx_build_hammer_stone");
                destroyVFX = ZNetScene.instance?.GetPrefab("vfx_destroyed");
                destroySFX = ZNetScene.instance?.GetPrefab("sfx_rock_destroyed");
            }
        }
    }
}
