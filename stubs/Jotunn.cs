// Stand-in for Jotunn, the Valheim modding library, which can't be had here: its log, piece
// configs, custom pieces and the piece and prefab managers that the plug-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx.Logging;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        private static readonly ManualLogSource source = new ManualLogSource("Jotunn");

        public static void LogWarning(object data) => source.Log("Warning", data);
    }
}

namespace Jotunn.Configs
{
    public class RequirementConfig
    {
        public string Item;
        public int Amount;

        public RequirementConfig(string item, int amount)
        {
            Item = item; Amount = amount;
        }
    }

    public class PieceConfig
    {
        public string PieceTable { get; set; }
        public string Category { get; set; }
        public string CraftingStation { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }
}

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        public GameObject PiecePrefab { get; }
        public Piece Piece { get; }
        public PieceConfig Config { get; }

        /// <summary>
        /// The fixReference argument is ignored in this stub; Jotunn uses it to resolve mock
        /// references on the prefab.
        /// </summary>
        public CustomPiece(GameObject prefab, bool fixReference, PieceConfig config)
        {
            PiecePrefab = prefab;
            Piece = prefab.GetComponent<Piece>();
            Config = config;
        }
    }
}

namespace Jotunn.Managers
{
    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        public List<string> PieceCategories { get; } = new List<string>();
        public List<CustomPiece> Pieces { get; } = new List<CustomPiece>();

        public void AddPieceCategory(string name)
        {
            if (!PieceCategories.Contains(name)) PieceCategories.Add(name);
        }

        public CustomPiece GetPiece(string name) => Pieces.FirstOrDefault(piece => piece.PiecePrefab.name == name);

        /// <summary>
        /// This stub adds any piece, even a repeated one, and returns nothing; Jotunn's AddPiece
        /// checks the piece and returns whether it was added.
        /// </summary>
        public void AddPiece(CustomPiece customPiece) => Pieces.Add(customPiece);
    }

    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public static event Action OnPrefabsRegistered;

        // Jotunn raises this once the game's prefabs are in; the host calls it here.
        public static void RaisePrefabsRegistered() => OnPrefabsRegistered?.Invoke();

        public GameObject GetPrefab(string name) =>
            PieceManager.Instance.GetPiece(name)?.PiecePrefab ?? ZNetScene.instance?.GetPrefab(name);
    }
}
