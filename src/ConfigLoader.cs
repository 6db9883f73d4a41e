/*
 * Fills the static lookup tables of the game's data at startup. For each table, Read loads the
 * text asset from Resources and System.Text.Json turns it into a list of rows. ToDictionary then
 * indexes that list by the key the caller picks, and LoadAll stores the result in the table
 * class's static field. LoadAll must finish before anything looks a row up; App.Awake calls it
 * before it builds the screens. A second call replaces each dictionary with a newly built one.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Data
{
    /// <summary>
    /// Fills every config table from its text asset "Config/&lt;Table&gt;": a JSON array of row
    /// objects whose property names are the row class's field names.
    /// </summary>
    internal static class ConfigLoader
    {
        /// <summary>
        /// Without IncludeFields the serializer fills only properties, and every row field would
        /// stay at its default. JSON names are matched to field names case-sensitively, which is
        /// the serializer's default.
        /// </summary>
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public static void LoadAll()
        {
            HeroConfig.arr = Read<HeroConfig>("HeroConfig");
            // arr keeps the file order, and dic is built from the same list, so both hold the same
            // row objects.
            HeroConfig.dic = ToDictionary(HeroConfig.arr, row => row.id);

            TextConfig.dic = Load<TextConfig>("TextConfig", row => row.id);
            ItemConfig.dic = Load<ItemConfig>("ItemConfig", row => row.id);
            PVEConfig.dic = Load<PVEConfig>("PVEConfig", row => row.id);
            TaskConfig.dic = Load<TaskConfig>("TaskConfig", row => row.id);
            ShopConfig.dic = Load<ShopConfig>("ShopConfig", row => row.id);
            CampConfig.dic = Load<CampConfig>("CampConfig", row => row.id);
            EquipConfig.dic = Load<EquipConfig>("EquipConfig", row => row.id);
            RuneConfig.dic = Load<RuneConfig>("RuneConfig", row => row.id);
            FigureUnitConfig.dic = Load<FigureUnitConfig>("FigureUnitConfig", row => row.id);
            GuildInitConfig.dic = Load<GuildInitConfig>("GuildInitConfig", row => row.id);
            GuildLogFormat.dic = Load<GuildLogFormat>("GuildLogFormat", row => row.id);
            // LevelConfig and VIPConfig are keyed by their level column instead of id.
            LevelConfig.dic = Load<LevelConfig>("LevelConfig", row => row.level);
            PlayerInitConfig.dic = Load<PlayerInitConfig>("PlayerInitConfig", row => row.id);
            WorshipConfig.dic = Load<WorshipConfig>("WorshipConfig", row => row.id);
            AwardTypes.dic = Load<AwardTypes>("AwardTypes", row => row.id);
            VIPConfig.dic = Load<VIPConfig>("VIPConfig", row => row.level);
            FuncUnlockConfig.dic = Load<FuncUnlockConfig>("FuncUnlockConfig", row => row.id);
        }

        private static Dictionary<int, T> Load<T>(string table, Func<T, int> key)
        {
            return ToDictionary(Read<T>(table), key);
        }

        private static List<T> Read<T>(string table)
        {
            TextAsset asset = Resources.Load<TextAsset>("Config/" + table);
            if (asset == null)
            {
                // A missing table is left empty; its users fail on their first lookup.
                Logger.LogError("config table not found: " + table);
                return new List<T>();
            }
            // Malformed JSON throws out of LoadAll, so the tables after this one in LoadAll are
            // left as they were.
            return JsonSerializer.Deserialize<List<T>>(asset.text, Options);
        }

        private static Dictionary<int, T> ToDictionary<T>(List<T> rows, Func<T, int> key)
        {
            Dictionary<int, T> rowsByKey = new Dictionary<int, T>();
            foreach (T row in rows)
            {
                // A repeated ID keeps the later row, as an indexer assignment does.
                rowsByKey[key(row)] = row;
            }
            return rowsByKey;
        }
    }
}
