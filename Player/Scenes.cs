// The scene table: for each scene the game loads, the objects at its root (a path of names), and the project's
// scripts on them, as the Unity editor's scenes hold them. No art and no layout: a public field of object or
// component type that the editor would have filled gets the scene object of that name, else a blank placeholder
// child of that type; public arrays and lists start empty. Prefabs that Resources loads get their objects and
// scripts the same way; anything else is a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Player
{
    public static class Scenes
    {
        public static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
        {
            ["TGameGate"] = new[]
            {
                "TGameGateMannger: TGameGateMannger",
                "SDKMannger: SDKMannger GameTimeSystem Global AudioManager UMengMannger",
            },
            ["TGameLoad"] = new[] { "UI Root/TGameLoad: TGameLoad" },
            ["TGameChange"] = new[] { "UI Root/GameChangeScene: GameChangeScene" },
            ["TGameMenu"] = new[] { "MenuSceneStartUI: MenuSceneStartUI" },
            // The houses' parts are named from the pool table (PoolInfo.model_name).
            ["FishPool"] = new[]
            {
                "House/collect_012a: UnityEngine.MeshRenderer BuildAction",
                "House/collect_013a: UnityEngine.MeshRenderer BuildAction",
                "House/collect_004: UnityEngine.MeshRenderer BuildAction",
                "House/collect_012b: UnityEngine.MeshRenderer BuildAction",
                "House/collect_012c: UnityEngine.MeshRenderer BuildAction",
                "House: HouseOne",
                "House2/collect_112a: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_113a: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_101: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_112b: UnityEngine.MeshRenderer BuildAction",
                "House2/collect_112c: UnityEngine.MeshRenderer BuildAction",
                "House2: HouseTwo",
                "House3/collect_212a: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_213a: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_203: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_212b: UnityEngine.MeshRenderer BuildAction",
                "House3/collect_212c: UnityEngine.MeshRenderer BuildAction",
                "House3: HouseThree",
                "FishSceneStartUI: FishSceneStartUI",
                "GameCamera: UnityEngine.Camera PoolSceneManager",
            },
        };

        // The show models of the role and boat screens: the role's actions on its model, the boat's turning.
        static readonly string[] ShowRole = { "model: ToolsRoleAction", ": RoleAction" };
        static readonly string[] ShowMotor = { ": MotorAction" };

        // Prefabs loaded through Resources: path → rows as in a scene, relative to the prefab ("" is its root).
        public static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
        {
            ["modelPref/ShowRole/Hero_hammer1"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowRole/Hero_hammer2"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowRole/Hero_hammer3"] = new[] { "hammer: UnityEngine.Animation HammerAction" },
            ["modelPref/ShowFish/Fish_01"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_02"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_03"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowFish/Fish_04"] = new[] { ": FishAction UnityEngine.BoxCollider2D" },
            ["modelPref/ShowRole/Talvenor_01"] = ShowRole, ["modelPref/ShowRole/Talvenor_02"] = ShowRole,
            ["modelPref/ShowRole/Talvenor_03"] = ShowRole, ["modelPref/ShowRole/Angela_02"] = ShowRole,
            ["modelPref/ShowRole/Angela_03"] = ShowRole, ["modelPref/ShowRole/Rob_02"] = ShowRole,
            ["modelPref/ShowRole/Explorer_02"] = ShowRole, ["modelPref/ShowRole/Builder_02"] = ShowRole,
            ["modelPref/ShowMotor/Motor_01"] = ShowMotor, ["modelPref/ShowMotor/Motor_03"] = ShowMotor,
            ["modelPref/ShowMotor/Motor_04"] = ShowMotor, ["modelPref/ShowMotor/Motor_05"] = ShowMotor,
            ["modelPref/ShowBox/box_01"] = new[] { "box_01/Bone001/bag_blue1", "box_01/Bone001/bag_blue2" },
        };

        public static void Build(string scene)
        {
            if (!Table.TryGetValue(scene, out string[] rows)) { Debug.LogError("Scene '" + scene + "' is not in the build."); return; }
            Fill(rows, null);
        }

        public static void BuildPrefab(string path, GameObject prefab)
        {
            if (Prefabs.TryGetValue(path, out string[] rows)) Fill(rows, prefab);
        }

        static void Fill(string[] rows, GameObject prefab)
        {
            var scripts = new List<MonoBehaviour>();
            var made = new List<GameObject>();
            foreach (string row in rows)
            {
                int colon = row.IndexOf(':');
                GameObject go = MakePath(colon < 0 ? row : row.Substring(0, colon).Trim(), prefab, made);
                if (colon < 0) continue;
                foreach (string name in row.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    Type type = FindType(name);
                    if (type == null) { Debug.LogError("The referenced script (" + name + ") on " + go.name + " is missing!"); continue; }
                    Component c = go.AddComponent(type);
                    if (c is MonoBehaviour mb) scripts.Add(mb);
                }
            }
            foreach (MonoBehaviour mb in scripts) FillFields(mb, prefab, made);
        }

        static GameObject NewObject(string name, Transform parent, GameObject prefab, List<GameObject> made)
        {
            GameObject go = prefab != null ? Resources.NewAsset(name) : new GameObject(name);
            go.transform.SetParent(parent, false);
            made.Add(go);
            return go;
        }

        static GameObject MakePath(string path, GameObject prefab, List<GameObject> made)
        {
            Transform parent = prefab != null ? prefab.transform : null;
            if (path.Length == 0) return prefab;
            foreach (string part in path.Split('/'))
            {
                Transform found = null;
                if (parent != null) found = parent.Find(part);
                else foreach (GameObject r in made) if (r.transform.parent == null && r.name == part) found = r.transform;
                parent = found ?? NewObject(part, parent, prefab, made).transform;
            }
            return parent.gameObject;
        }

        public static Type FindType(string name)
        {
            foreach (Assembly a in new[] { typeof(Scenes).Assembly, typeof(Engine).Assembly, Assembly.Load("Talvenor") })
            {
                Type t = a.GetType(name);
                if (t != null) return t;
            }
            return null;
        }

        // What the editor's inspector would have filled: scene objects by the field's name, else placeholders.
        public static void FillFields(MonoBehaviour mb, GameObject prefab, List<GameObject> made)
        {
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                if (f.GetValue(mb) != null && !(f.GetValue(mb) is UnityEngine.Object o && !o)) continue;
                if (t.IsArray) f.SetValue(mb, Array.CreateInstance(t.GetElementType(), 0));
                else if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType && !t.IsAbstract) f.SetValue(mb, Activator.CreateInstance(t));
                else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) f.SetValue(mb, Placeholder(mb, f.Name, t, prefab, made));
            }
        }

        static object Placeholder(MonoBehaviour mb, string name, Type type, GameObject prefab, List<GameObject> made)
        {
            GameObject go = made.Find(g => g.name == name) ?? NewObject(name, mb.transform, prefab, made);
            if (type == typeof(GameObject)) return go;
            if (type == typeof(Transform)) return go.transform;
            return go.GetComponent(type) ?? (type.IsAbstract ? null : go.AddComponent(type));
        }
    }
}
