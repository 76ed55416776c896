using System.IO;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace WelraLio.Tests
{
    /// <summary>
    /// Starts the plug-in once, as the host does: a settings file, the game's scene registry with
    /// its effect prefabs and one relic name it already knows, BepInEx's load, then Jotunn's event.
    /// RelicRegistrar registers once per process, so every test shares this start.
    /// </summary>
    public sealed class HostFixture
    {
        /// <summary>
        /// Rome_Banner is also a registration name; placing it in the scene registry makes it stand
        /// for a relic the game already has.
        /// </summary>
        public readonly GameObject KnownPrefab = new GameObject("Rome_Banner");

        public HostFixture()
        {
            Directory.CreateDirectory(Path.Combine("BepInEx", "config"));
            // RuneColor is RRGGBBAA hex: FF gives red 1, green and blue are 0, and 80 is 128,
            // giving alpha 128/255 ≈ 0.502, which the first test checks.
            File.WriteAllText(Path.Combine("BepInEx", "config", "WelraLio.cfg"),
                "[UI]\nCustomHammerTab = Relics\n\n[Lights]\nRuneColor = FF000080\n");

            // This must come before the plug-in is added, since ZNetScene's Awake sets the static
            // instance that effect and prefab lookups use.
            ZNetScene scene = new GameObject("_NetScene").AddComponent<ZNetScene>();
            foreach (string name in new[] { "vfx_Place_wood", "sfx_build_hammer_wood", "vfx_destroyed", "sfx_wood_break",
                                            "vfx_Place_stone", "sfx_build_hammer_stone", "sfx_rock_destroyed" })
            {
                scene.m_prefabs.Add(new GameObject(name));
            }
            scene.m_prefabs.Add(KnownPrefab);

            // The plug-in's Awake runs inside AddComponent, so settings are bound from the file
            // written above before the event is raised.
            new GameObject("BepInEx_Manager").AddComponent<WelraLio>();
            PrefabManager.RaisePrefabsRegistered();
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }

    [Collection("host")]
    public class PluginTests
    {
        private readonly HostFixture host;

        public PluginTests(HostFixture host) { this.host = host; }

        /// <summary>
        /// GetPiece gives null for an unknown name, so this throws rather than returning null; use
        /// it only with registered names.
        /// </summary>
        private static GameObject Prefab(string name) => PieceManager.Instance.GetPiece(name).PiecePrefab;

        // The effects are compared as sets: their order in the list has no effect in the game.
        private static string[] Names(EffectList effects) => effects.m_effectPrefabs.Select(e => e.m_prefab.name).Order().ToArray();

        [Fact]
        public void LoadBindsSettingsFromTheFileAndAddsTheTab()
        {
            Assert.Equal("Relics", WelraLio.PlayerPreferredCategory.Value);
            Assert.Contains("Relics", PieceManager.Instance.PieceCategories);
            Color rune = BannerLightRegistry.RuneColor.Value;
            Assert.Equal((1f, 0f, 0f, 128 / 255f), (rune.r, rune.g, rune.b, rune.a));
            // Pieces exist only when the bundle loaded and the event handler was subscribed.
            Assert.NotEmpty(PieceManager.Instance.Pieces);
        }

        [Fact]
        public void EachNewEntryBecomesAHammerPiece()
        {
            // Rome_Banner is left out because the game already has it; Assert.Equal compares
            // sequences in order, so pieces must follow registration order.
            var expected = RelicRegistrar.AllRegistrations.Where(r => r.PrefabName != "Rome_Banner").ToList();
            Assert.Equal(expected.Select(r => r.PrefabName), PieceManager.Instance.Pieces.Select(p => p.PiecePrefab.name));
            foreach (RelicRegistration reg in expected)
            {
                CustomPiece custom = PieceManager.Instance.GetPiece(reg.PrefabName);
                GameObject prefab = custom.PiecePrefab;
                Assert.Equal(("Hammer", "Relics", "piece_workbench"), (custom.Config.PieceTable, custom.Config.Category, custom.Config.CraftingStation));
                // Assert.Same: the piece config holds the registration's own requirements array,
                // not an equal copy.
                Assert.Same(reg.Requirements, custom.Config.Requirements);
                Assert.True(prefab.GetComponent<ZNetView>().m_persistent && prefab.GetComponent<ZNetView>().m_syncInitialScale);
                Assert.NotNull(prefab.GetComponent<ZSyncTransform>());
                Assert.Equal((reg.DisplayName, reg.Description, false), (custom.Piece.m_name, custom.Piece.m_description, custom.Piece.m_groundOnly));
                // Every relic gets 1000 health and no roof wear, whatever its material.
                Assert.Equal((1000f, false), (prefab.GetComponent<WearNTear>().m_health, prefab.GetComponent<WearNTear>().m_noRoofWear));
                Assert.Equal(reg.PrefabName, custom.Piece.m_icon.name);
            }
        }

        [Fact]
        public void APrefabTheGameAlreadyKnowsIsLeftUntouched()
        {
            Assert.Null(PieceManager.Instance.GetPiece("Rome_Banner"));
            Assert.Null(host.KnownPrefab.GetComponent<Piece>());
            Assert.Null(host.KnownPrefab.GetComponent<Light>());
        }

        [Fact]
        public void ASecondEventAddsNothing()
        {
            // The copy is taken first, so the comparison is against the list as it stood before
            // the repeated event.
            var before = PieceManager.Instance.Pieces.ToList();
            PrefabManager.RaisePrefabsRegistered();
            Assert.Equal(before, PieceManager.Instance.Pieces);
            // AddPieceCategory skips a repeated name anyway, so this mainly shows that no other
            // category was added.
            Assert.Single(PieceManager.Instance.PieceCategories);
        }

        [Fact]
        public void WoodBannersGetWoodEffectsAndOtherRelicsStone()
        {
            // The helper sorts names, so sfx_ entries come before vfx_ entries;
            // Sandstone_Gate_Banner still gets wood, so a banner name wins over gate or stone
            // words.
            Assert.Equal(new[] { "sfx_build_hammer_wood", "vfx_Place_wood" }, Names(Prefab("Sandstone_Gate_Banner").GetComponent<Piece>().m_placeEffect));
            Assert.Equal(new[] { "sfx_wood_break", "vfx_destroyed" }, Names(Prefab("Syrino_Banner").GetComponent<WearNTear>().m_destroyedEffect));
            Assert.Equal(new[] { "sfx_build_hammer_stone", "vfx_Place_stone" }, Names(Prefab("Biome_Gate_Lamp").GetComponent<Piece>().m_placeEffect));
            Assert.Equal(new[] { "sfx_rock_destroyed", "vfx_destroyed" }, Names(Prefab("Biome_Gate_1").GetComponent<WearNTear>().m_destroyedEffect));
        }

        [Fact]
        public void WithNoSceneRegistryEveryEffectIsMissing()
        {
            ZNetScene scene = ZNetScene.instance;
            // Clearing the static instance stands for a game with no scene registry; the finally
            // restores it because every other test shares it.
            ZNetScene.instance = null;
            try
            {
                SFX_VFX_Registry.GetEffects("Syrino_Banner", out GameObject a, out GameObject b, out GameObject c, out GameObject d);
                // Assert.Null is passed as the inspector, so each of the four outputs must be
                // null.
                Assert.All(new[] { a, b, c, d }, Assert.Null);
            }
            finally
            {
                ZNetScene.instance = scene;
            }
        }

        [Fact]
        public void EveryRelicHasARuneLightInTheConfiguredColour()
        {
            foreach (CustomPiece custom in PieceManager.Instance.Pieces)
            {
                // The file's colour, red at half alpha, differs from the bound default, so this
                // also shows the setting reached the lights.
                Assert.Equal(BannerLightRegistry.RuneColor.Value, custom.PiecePrefab.GetComponentInChildren<Light>().color);
            }
        }

        [Fact]
        public void UsingABannerTogglesItsLight()
        {
            GameObject prefab = Prefab("Syrino_Wall_Banner");
            var banner = prefab.GetComponent<BannerInteraction>();
            Light light = prefab.GetComponentInChildren<Light>();
            Humanoid player = new GameObject("Player").AddComponent<Humanoid>();

            Assert.Equal("Syrino Wall Banner", banner.GetHoverName());
            Assert.Equal("Syrino Wall Banner\n[<color=yellow><b>$KEY_Use</b></color>] Toggle light", banner.GetHoverText());
            // Two presses turn the light off and back on, leaving this prefab as the other tests
            // found it.
            Assert.True(banner.Interact(player, false, false));
            Assert.False(light.enabled);
            Assert.True(banner.Interact(player, false, false));
            Assert.True(light.enabled);
            Assert.False(banner.UseItem(player, new ItemDrop.ItemData()));
        }

        [Fact]
        public void HoldingTheUseKeyChangesNoLight()
        {
            GameObject prefab = Prefab("Eagle_Gate_Banner");
            // A null user is enough here because Interact never reads it.
            Assert.False(prefab.GetComponent<BannerInteraction>().Interact(null, true, false));
            Assert.True(prefab.GetComponentInChildren<Light>().enabled);
        }

        [Fact]
        public void TheLampCanBeUsedButAWorldGateCannot()
        {
            GameObject lamp = Prefab("Biome_Gate_Lamp");
            // This leaves the lamp's light off; no other test reads its enabled state.
            Assert.True(lamp.GetComponent<BannerInteraction>().Interact(null, false, false));
            Assert.False(lamp.GetComponentInChildren<Light>().enabled);
            // Biome_Gate_1 is neither a lamp nor a banner by name, so it gets no interaction
            // component.
            Assert.Null(Prefab("Biome_Gate_1").GetComponent<BannerInteraction>());
        }
    }
}
