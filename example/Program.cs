/*
 * Runs the relic plug-in from the command line, much as the tests do. It fills the scene registry
 * with the effect prefabs, starts the plug-in and raises the prefab event. It then prints one line
 * per registered piece. Finally, for each argument, it shows that piece's hover text and uses it
 * through its Interactable component. The registry is filled before the event is raised so that
 * the pieces made then can find their effects by name.
 */
using System;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

namespace WelraLio
{
    /// <summary>
    /// Does the host's part on the stand-ins: the game's scene registry, BepInEx loading the
    /// plug-in and Jotunn reporting the prefabs in. Then it lists the pieces and uses the ones
    /// named as arguments, as a player would.
    /// </summary>
    internal static class Program
    {
        private static readonly string[] EffectPrefabs =
        {
            "vfx_Place_wood", "sfx_build_hammer_wood", "vfx_destroyed", "sfx_wood_break",
            "vfx_Place_stone", "sfx_build_hammer_stone", "sfx_rock_destroyed"
        };

        private static void Main(string[] args)
        {
            // Adding the component runs ZNetScene's Awake, which sets the static instance that
            // later lookups by name go through.
            ZNetScene scene = new GameObject("_NetScene").AddComponent<ZNetScene>();
            foreach (string name in EffectPrefabs) scene.m_prefabs.Add(new GameObject(name));

            // The plug-in's Awake runs inside AddComponent, so the plug-in is loaded before the
            // event below fires.
            new GameObject("BepInEx_Manager").AddComponent<WelraLio>();
            PrefabManager.RaisePrefabsRegistered();

            foreach (CustomPiece custom in PieceManager.Instance.Pieces) Console.WriteLine(Describe(custom));

            Humanoid player = new GameObject("Player").AddComponent<Humanoid>();
            foreach (string name in args)
            {
                CustomPiece custom = PieceManager.Instance.GetPiece(name);
                // For an unknown name the null-conditional leaves use null too, so the
                // unknown-piece check must come before the can't-be-used check or every bad name
                // would be reported as unusable.
                Interactable use = custom?.PiecePrefab.GetComponent<Interactable>();
                if (custom == null) { Console.WriteLine($"{name}: no such piece"); continue; }
                if (use == null) { Console.WriteLine($"{name}: can't be used"); continue; }

                // Hover text may hold line breaks; they are replaced with " | " so each piece
                // stays on one console line.
                Console.WriteLine($"{name} hover: {custom.PiecePrefab.GetComponent<Hoverable>().GetHoverText().Replace("\n", " | ")}");
                // A press, not a hold, is sent, since BannerInteraction turns a held key away; the
                // next line then prints the light's new state.
                bool used = use.Interact(player, false, false);
                Console.WriteLine($"{name}: used {used}, light {OnOff(custom.PiecePrefab.GetComponentInChildren<Light>())}");
            }
        }

        private static string Describe(CustomPiece custom)
        {
            GameObject prefab = custom.PiecePrefab;
            Light light = prefab.GetComponentInChildren<Light>();
            // For example, requirements of 5 Wood and 2 Stone print as "5 Wood, 2 Stone".
            string requirements = string.Join(", ", custom.Config.Requirements.Select(r => $"{r.Amount} {r.Item}"));
            // Every piece must carry a WearNTear and a Light, or this line throws a
            // NullReferenceException.
            return $"{prefab.name} '{custom.Piece.m_name}' {custom.Config.PieceTable}/{custom.Config.Category}" +
                   $" at {custom.Config.CraftingStation}; needs {requirements}" +
                   $"; place [{Names(custom.Piece.m_placeEffect)}] destroy [{Names(prefab.GetComponent<WearNTear>().m_destroyedEffect)}]" +
                   $"; light {light.color} {OnOff(light)}; {(prefab.GetComponent<Interactable>() != null ? "usable" : "not usable")}";
        }

        private static string Names(EffectList effects) => string.Join(", ", effects.m_effectPrefabs.Select(e => e.m_prefab.name));

        private static string OnOff(Light light) => light.enabled ? "on" : "off";
    }
}
