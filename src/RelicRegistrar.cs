// WelraLio 
using System.Collections.Generic;
using UnityEngine;
using Jotunn.Configs;
using Jotunn.Managers;
using Jotunn.Entities;

namespace WelraLio
{
    /// <summary>
    /// Master list of Syrino relics. Register any number of pieces here.
    /// </summary>
    public static class RelicRegistrar
    {
        /// <summary>
        /// Static guard for RegisterAllRelics. It starts false and becomes true after the first
        /// full pass over AllRegistrations. Because it is static, it lasts for the lifetime of the
        /// loaded assembly. No shown code sets it back to false, so the whole list is processed at
        /// most once.
        /// </summary>
        private static bool wasAlreadyRegistered = false;

        // ---------------------------------------------------------------
        // Master registration list
        // ---------------------------------------------------------------
        public static readonly List<RelicRegistration> AllRegistrations = new List<RelicRegistration>
        {
            // ================================================================
            // Trophy Banners
            // ================================================================
            new RelicRegistration("Syrino_Banner", "Syrino Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Darkwood_Banner", "Darkwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Deadwood_Banner", "Deadwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Frostwood_Banner", "Frostwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Whitewood_Banner", "Whitewood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Redwood_Banner", "Redwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Grimgrove_Banner", "Grimgrove Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Acacia_Banner", "Acacia Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Scarwood_Banner", "Scarwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jadewood_Banner", "Jadewood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Sakura_Banner", "Sakura Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Slayer_Banner", "Slayer Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Egypt_Banner", "Egypt Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Rome_Banner", "Rome Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("JJ_Banner", "Tobias Marlow Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jonestown_Banner", "Jonestown Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jonesland_Banner", "Jonesland Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Murkwood_Banner", "Murkwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_1_Banner", "Pirate I Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_2_Banner", "Pirate II Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_3_Banner", "Pirate III Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_4_Banner", "Pirate IV Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Whisperwood_Banner", "Whisperwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Blackwood_Banner", "Blackwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Willowwood_Banner", "Willowwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Elmwood_Banner", "Elmwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Silverstone_Banner", "Silverstone Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Steelstone_Banner", "Steelstone Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Snake_Banner", "Snake Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Gorilla_Banner", "Gorilla Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Orangutan_Banner", "Orangutan Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Mandrill_Banner", "Baboon Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Eagle_Banner", "Eagle Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Sandstone_Banner", "Sandstone Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Dragonstone_Banner", "Dragonstone Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Wyrmwood_Banner", "Wyrmwood Banner", new[] { new RequirementConfig("Wood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),


            // ================================================================
            // Wall Banners (tweakable costs)
            // ================================================================
            new RelicRegistration("Syrino_Wall_Banner", "Syrino Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Darkwood_Wall_Banner", "Darkwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Deadwood_Wall_Banner", "Deadwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Frostwood_Wall_Banner", "Frostwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Whitewood_Wall_Banner", "Whitewood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Redwood_Wall_Banner", "Redwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Grimgrove_Wall_Banner", "Grimgrove Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Acacia_Wall_Banner", "Acacia Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Scarwood_Wall_Banner", "Scarewood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jadewood_Wall_Banner", "Jadewood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Sakura_Wall_Banner", "Sakura Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Slayer_Wall_Banner", "Slayer Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Egypt_Wall_Banner", "Egypt Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Rome_Wall_Banner", "Rome Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("JJ_Wall_Banner", "Tobias Marlow Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jonestown_Wall_Banner", "Jonestown Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Jonesland_Wall_Banner", "Jonesland Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Murkwood_Wall_Banner", "Murkwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_1_Wall_Banner", "Pirate I Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_2_Wall_Banner", "Pirate II Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_3_Wall_Banner", "Pirate III Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_4_Wall_Banner", "Pirate IV Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Whisperwood_Wall_Banner", "Whisperwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Blackwood_Wall_Banner", "Blackwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Willowwood_Wall_Banner", "Willowwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Elmwood_Wall_Banner", "Elmwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Silverstone_Wall_Banner", "Silverstone Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Steelstone_Wall_Banner", "Steelstone Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Snake_Wall_Banner", "Snake Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Gorilla_Wall_Banner", "Gorilla Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Orangutan_Wall_Banner", "Orangutan Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Mandrill_Wall_Banner", "Baboon Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Eagle_Wall_Banner", "Eagle Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Sandstone_Wall_Banner", "Sandstone Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Dragonstone_Wall_Banner", "Dragonstone Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),
            new RelicRegistration("Wyrmwood_Wall_Banner", "Wyrmwood Wall Banner", new[] { new RequirementConfig("FineWood", 5), new RequirementConfig("Feathers", 5), new RequirementConfig("LeatherScraps", 5), new RequirementConfig("DeerHide", 1) }, "A custom decorative piece."),


            // ================================================================
            // Gate Banners
            // ================================================================
            new RelicRegistration("Syrino_Gate_Banner", "Syrino Gate Banner ", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Darkwood_Gate_Banner", "Darkwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Deadwood_Gate_Banner", "Deadwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Frostwood_Gate_Banner", "Frostwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Whitewood_Gate_Banner", "Whitewood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Redwood_Gate_Banner", "Redwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Grimgrove_Gate_Banner", "Grimgrove Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Acacia_Gate_Banner", "Acacia Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Scarwood_Gate_Banner", "Scarewood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Jadewood_Gate_Banner", "Jadewood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Sakura_Gate_Banner", "Sakura Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Slayer_Gate_Banner", "Slayer`s Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Egypt_Gate_Banner", "Egypt Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Rome_Gate_Banner", "Rome Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("JJ_Gate_Banner", "Tobias Marlow Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Jonestown_Gate_Banner", "Jonestown Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Jonesland_Gate_Banner", "Jonesland Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Murkwood_Gate_Banner", "Murkwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_1_Gate_Banner", "Pirate I Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_2_Gate_Banner", "Pirate II Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_3_Gate_Banner", "Pirate III Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Pirate_4_Gate_Banner", "Pirate IV Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Whisperwood_Gate_Banner", "Whisperwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Blackwood_Gate_Banner", "Blackwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Willowwood_Gate_Banner", "Willowwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Elmwood_Gate_Banner", "Elmwood Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Silverstone_Gate_Banner", "Silverstone Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Steelstone_Gate_Banner", "Steelstone Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Snake_Gate_Banner", "Snake Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Gorilla_Gate_Banner", "Gorilla Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Orangutan_Gate_Banner", "Orangutan Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Mandrill_Gate_Banner", "Baboon Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Eagle_Gate_Banner", "Eagle Gate Banner", new[] { new RequirementConfig("RoundLog", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Sandstone_Gate_Banner", "Sandstone Gate Banner", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Dragonstone_Gate_Banner", "Dragonstone Entrance Banner", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Wyrmwood_Gate_Banner", "Wyrmwood Entrance Banner", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),


            // ================================================================
            // Decorative pieces
            // ================================================================
            new RelicRegistration("Biome_Gate_1", "World Gate I.", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Biome_Gate_2", "World Gate II.", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Biome_Gate_3", "World Gate III.", new[] { new RequirementConfig("Stone", 25), new RequirementConfig("Feathers", 25), new RequirementConfig("LeatherScraps", 10), new RequirementConfig("DeerHide", 5) }, "A custom decorative piece."),
            new RelicRegistration("Biome_Gate_Lamp", "World Gate Lamp I.", new[] { new RequirementConfig("Stone", 5), new RequirementConfig("Resin", 5) }, "A custom decorative piece."),
        };

        // ---------------------------------------------------------------
        // Registration entry point
        // ---------------------------------------------------------------
        public static void RegisterAllRelics(AssetBundle bundle)
        {
            // Two cases return early. The first is a repeat call after a completed pass. The
            // second is a null bundle. A null bundle does not set the flag, so a later call that
            // passes a real bundle still registers everything.
            if (wasAlreadyRegistered || bundle == null)
            {
                return;
            }

            // These tally, per entry, whether RegisterRelic reported the entry as handled (true)
            // or failed (false). For example, if two banner prefabs are absent from the bundle,
            // the pass ends with failCount at 2 and every other entry counted in successCount.
            int successCount = 0;
            int failCount = 0;

            // Entries are processed in list order and independently. A false result for one entry
            // does not stop the loop. An exception thrown inside RegisterRelic is different: it
            // propagates out of this foreach, ends the pass early and leaves wasAlreadyRegistered
            // false.
            foreach (var reg in AllRegistrations)
            {
                // RegisterRelic returns true both for a freshly built piece and for a name
                // PrefabManager already knows. Both cases count as success here.
                if (RegisterRelic(bundle, reg)) successCount++;
                else failCount++;
            }

            // The flag is set whatever failCount is. An entry that failed because its prefab was
            // missing from this bundle is not retried by later calls, since they return at the
            // guard above.
            wasAlreadyRegistered = true;
        }

        /// <summary>
        /// Turns one registration entry into a buildable hammer piece. It loads the prefab named
        /// reg.PrefabName from the bundle and ensures networking, Piece and WearNTear components
        /// exist. It then applies the display text, the place and destroy effects looked up in
        /// SFX_VFX_Registry, fixed health, a BannerInteraction for banner names, comfort, light
        /// registration and the icon. Last, it hands the prefab to Jotunn's PieceManager on the
        /// Hammer table at the workbench. The components are changed in place on the loaded asset.
        /// The shown paths that return false are a null bundle, a missing asset and the Biome_Gate
        /// checks below. Both existing-name cases return true.
        /// </summary>
        private static bool RegisterRelic(AssetBundle bundle, RelicRegistration reg)
        {
            // Checked again here because RegisterRelic does not rely on its caller's guard. A null
            // bundle gives false, which the caller counts as a failure.
            if (bundle == null) return false;
            // If Jotunn's PrefabManager already holds a prefab with this name, the entry counts as
            // done. Nothing below runs for it: no components are touched and no piece is added.
            if (PrefabManager.Instance.GetPrefab(reg.PrefabName) != null) return true;

            // The bundle asset must be named exactly like PrefabName. For example, the entry
            // "Syrino_Wall_Banner" needs a GameObject asset of that same name.
            GameObject prefab = bundle.LoadAsset<GameObject>(reg.PrefabName);
            // A missing asset is logged as a warning and reported as false. The rest of the list
            // still continues in the caller's loop.
            if (prefab == null)
            {
                Jotunn.Logger.LogWarning($"[WelraLio] Missing prefab: {reg.PrefabName}");
                return false;
            }

            // Forces the GameObject's name to equal the registration key. The name-based lookups
            // in this method, PrefabManager.GetPrefab and PieceManager.GetPiece, use
            // reg.PrefabName.
            prefab.name = reg.PrefabName;

            // Core sync components
            var nview = prefab.GetComponent<ZNetView>();
            // Get-or-add. A ZNetView authored on the prefab in Unity is reused and only adjusted
            // below, rather than duplicated.
            if (nview == null) nview = prefab.AddComponent<ZNetView>();
            // Persistent network objects are kept in the world's saved data, so placed relics
            // remain after a reload.
            nview.m_persistent = true;
            // Shares the instance's initial scale over the network, so every client sees a placed
            // relic at the same size.
            nview.m_syncInitialScale = true;
            // Unity's implicit bool conversion on Component is false when GetComponent finds
            // nothing. A ZSyncTransform is therefore added only when the prefab lacks one.
            if (!prefab.GetComponent<ZSyncTransform>()) prefab.AddComponent<ZSyncTransform>();

            // A Piece already on the prefab keeps its other authored fields. Only the fields
            // assigned below are overwritten.
            Piece piece = prefab.GetComponent<Piece>();
            // Get-or-add, as for ZNetView. After this line piece always refers to a Piece on the
            // prefab.
            if (piece == null) piece = prefab.AddComponent<Piece>();
            // The display name comes straight from the registration entry. It is used as given,
            // with no localization token added here.
            piece.m_name = reg.DisplayName;
            piece.m_description = reg.Description;
            // Setting this false lets the piece be placed on built structures as well as on the
            // ground.
            piece.m_groundOnly = false;

            // This branch applies only to entries whose names begin with Biome_Gate. In the
            // current list those are Biome_Gate_1, Biome_Gate_2, Biome_Gate_3 and Biome_Gate_Lamp.
            if (reg.PrefabName.StartsWith("Biome_Gate"))
            {
                if (piece == null)
                {
                    // Logs through Unity's Debug and returns false, so the caller's tally counts
                    // this entry as a failure.
                    Debug.LogError($"[WelraLio] {reg.PrefabName} missing Piece (set in Unity)");
                    return false;
                }
                if (nview == null)
                {
                    // Same handling as the Piece check: an error log, then false for the caller's
                    // failure count.
                    Debug.LogError($"[WelraLio] {reg.PrefabName} missing ZNetView (set in Unity)");
                    return false;
                }
            }

            // ==================== SFX / VFX for Place and Destroy ====================
            SFX_VFX_Registry.GetEffects(reg.PrefabName, out GameObject placeVfx, out GameObject placeSfx,
                                     out GameObject destroyVfx, out GameObject destroySfx);

            // Place effects (Piece)
            var placeList = new EffectList();
            // Builds the place-effect array from whichever of the two registry results are
            // non-null. There can be zero, one or two entries.
            var placeEffects = new List<EffectList.EffectData>();
            // The visual effect goes in first and the sound second, so with both present the array
            // is VFX then SFX.
            if (placeVfx != null) placeEffects.Add(new EffectList.EffectData { m_prefab = placeVfx, m_enabled = true });
            // If the registry returned no sound, this entry is simply left out rather than added
            // with a null prefab.
            if (placeSfx != null) placeEffects.Add(new EffectList.EffectData { m_prefab = placeSfx, m_enabled = true });
            // With both lookups null, this produces an empty array. The piece then places with no
            // effects instead of with null entries.
            placeList.m_effectPrefabs = placeEffects.ToArray();
            // A new EffectList replaces whatever place effect was authored on the prefab. Effects
            // that are not in SFX_VFX_Registry are lost even if the prefab had them.
            piece.m_placeEffect = placeList;

            // Destroy effects (WearNTear)
            var wear = prefab.GetComponent<WearNTear>();
            // Get-or-add for WearNTear, which owns the destroyed-effect list assigned below.
            if (wear == null) wear = prefab.AddComponent<WearNTear>();
            // Every relic gets 1000 health. This overrides any value authored on the prefab,
            // whether it is a small lamp or a gate.
            wear.m_health = 1000f;
            // With this false, how the piece wears does not depend on whether it has a roof over
            // it.
            wear.m_noRoofWear = false;

            // Mirrors the place-effect block: only non-null destroy VFX and SFX are added, in that
            // order.
            var destroyList = new EffectList();
            var destroyEffects = new List<EffectList.EffectData>();
            if (destroyVfx != null) destroyEffects.Add(new EffectList.EffectData { m_prefab = destroyVfx, m_enabled = true });
            if (destroySfx != null) destroyEffects.Add(new EffectList.EffectData { m_prefab = destroySfx, m_enabled = true });
            // As with placing, both effects missing gives an empty array rather than null entries.
            destroyList.m_effectPrefabs = destroyEffects.ToArray();
            // Replaces the prefab's authored destroyed effect with the registry-driven list, just
            // as m_placeEffect was replaced above.
            wear.m_destroyedEffect = destroyList;

            // Special banner components
            if (reg.PrefabName.ToLowerInvariant().Contains("banner"))
            {
                // The name test that guards this runs on a lower-cased copy, so any case of
                // "banner" matches. For example, "Pirate_2_Wall_Banner" becomes
                // "pirate_2_wall_banner" and matches, while "Biome_Gate_Lamp" does not. The
                // component is added only when absent, so reruns or authored components do not
                // stack.
                if (!prefab.GetComponent<BannerInteraction>()) prefab.AddComponent<BannerInteraction>();
            }

            // Comfort
            if (reg.Comfort > 0) piece.m_comfort = reg.Comfort;

            // Register Lightsource
            BannerLightRegistry.Register(prefab);

            // Icon
            Sprite icon = bundle.LoadAsset<Sprite>(reg.PrefabName);
            // The icon is a Sprite asset sharing the prefab's name in the same bundle. If no such
            // sprite exists, whatever icon the prefab's Piece already had is kept.
            if (icon != null) piece.m_icon = icon;

            // Piece config
            PieceConfig config = new PieceConfig()
            {
                PieceTable = "Hammer",
                Category = WelraLio.PlayerPreferredCategory.Value,
                CraftingStation = "piece_workbench",
                Requirements = reg.Requirements
            };

            // Guards against adding a second CustomPiece under the same name. The prefab edits
            // above have still been applied even when this check skips the add.
            if (PieceManager.Instance.GetPiece(reg.PrefabName) == null)
            {
                // The category is read from WelraLio.PlayerPreferredCategory at the moment config
                // is built. Changing that setting later does not move pieces registered in this
                // pass. The Requirements array is passed as-is from the registration entry.
                PieceManager.Instance.AddPiece(new CustomPiece(prefab, true, config));
            }

            // True covers both the newly added piece and the case where PieceManager already had
            // one by this name.
            return true;
        }
    }
}
