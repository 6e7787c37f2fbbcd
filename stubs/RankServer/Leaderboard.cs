// Stand-in for the game's leaderboard server (the online rank service that RankSystem talks to): it keeps what is
// uploaded in a file in the save folder and answers the list ranked by score, with the asking player's own place.
// Uploads are kept at once; answers to a list request come on a later frame, as over a network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace RankServer
{
    // A row of an answer: rank counts from 1.
    public class Row
    {
        public int uid;
        public string name;
        public int score;
        public string other;
        public int rank;
    }

    // The rows asked for, best first, and the asking player's own row (null while the player has uploaded nothing).
    public class Answer
    {
        public List<Row> rows = new List<Row>();
        public Row self;
    }

    public static class Leaderboard
    {
        public const float AnswerDelay = 0.2f;

        class Entry
        {
            public string player;
            public int uid;
            public string name;
            public int score;
            public string other;
        }

        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "RankServer.json"); } }

        static List<Entry> Load()
        {
            if (!File.Exists(FilePath)) return new List<Entry>();
            return JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(FilePath), options);
        }

        // One row a player: the best score is kept with the data sent with it; the name follows the latest upload.
        public static void Upload(string player, string name, int score, string other)
        {
            List<Entry> all = Load();
            Entry e = all.Find(x => x.player == player);
            if (e == null)
            {
                e = new Entry { player = player, uid = all.Count + 1, score = score, other = other };
                all.Add(e);
            }
            else if (score > e.score)
            {
                e.score = score;
                e.other = other;
            }
            e.name = name;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(all, options));
        }

        // The rows from place start + 1 on, at most count of them; ties keep the earlier upload first.
        public static Answer Rank(string player, int start, int count)
        {
            List<Entry> ranked = Load().OrderByDescending(x => x.score).ToList();
            Answer answer = new Answer();
            for (int i = 0; i < ranked.Count; i++)
            {
                Entry e = ranked[i];
                Row row = new Row { uid = e.uid, name = e.name, score = e.score, other = e.other, rank = i + 1 };
                if (i >= start && i < start + count) answer.rows.Add(row);
                if (e.player == player) answer.self = row;
            }
            return answer;
        }

        // Answers Rank on a later frame; null when the kept file cannot be read.
        public static void Query(string player, int start, int count, Action<Answer> answered)
        {
            Engine.After(AnswerDelay, () =>
            {
                Answer answer;
                try { answer = Rank(player, start, count); }
                catch (Exception e) when (e is IOException || e is JsonException) { answer = null; }
                answered(answer);
            });
        }
    }
}
