// The start's commands: wait, click, type, key, touch and screen, as the Unity player would feed them to the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using FairyGUI;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Boot must run once before Execute or Run, since it installs the scene and prefab builders
    /// and loads the first scene; after that, each recognized command lets a few frames of engine
    /// time pass, so its effects have settled before the next command or Screen reads them.
    /// </summary>
    public static class Game
    {
        /// <summary>
        /// Frame count run after Boot and after each recognized command; multiplied by
        /// Engine.FrameTime to get seconds.
        /// </summary>
        const int FramesAfterCommand = 3;

        public static void Boot(string dataFolder)
        {
            // The builders are assigned before Reset and the first load, so they are already in
            // place when TGameGate is loaded.
            Engine.SceneBuilder = Scenes.Build;
            Resources.PrefabBuilder = Scenes.BuildPrefab;
            Engine.Reset(dataFolder);
            Engine.LoadNow("TGameGate");
            Engine.RunSeconds(Engine.FrameTime * FramesAfterCommand);
        }

        public static void Quit() { Engine.Quit(); }

        // Runs commands, one a line, and returns what they print.
        public static string Run(string commands)
        {
            var output = new StringWriter();
            // Splits only on '\n', so a trailing '\r' from CRLF input stays on the line until
            // Execute trims it; every line's messages go to the same writer, in order.
            foreach (string line in commands.Split('\n')) Execute(line, output);
            return output.ToString();
        }

        public static void Execute(string line, TextWriter output)
        {
            // Splits into at most two parts: the command word and the whole remainder, so typed
            // text keeps its inner spaces, e.g. 'type Form/name hello world' gives 'type' and
            // 'Form/name hello world'.
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            // A finger left down by an earlier touch is lifted before any input command; wait and
            // screen leave it held.
            if (parts[0] == "touch" || parts[0] == "key" || parts[0] == "click" || parts[0] == "type") Input.ReleaseMouse();
            switch (parts[0])
            {
                // A blank line returns before the frame advance, so it costs no game time.
                case "": return;
                // Reads invariant-culture numbers with thousands separators, e.g. '1,000.5' runs
                // 1000.5 seconds; a bad number is reported and still falls through to the frame
                // advance.
                case "wait": if (float.TryParse(arg, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float seconds)) Engine.RunSeconds(seconds); else output.WriteLine("bad number: " + arg); break;
                case "click": if (!Click(arg)) output.WriteLine("no such object: " + arg); break;
                // Only the path, the first word, is named in the message, not the text.
                case "type": if (!Type(arg)) output.WriteLine("no such object: " + arg.Split(' ')[0]); break;
                // Enum.TryParse also accepts a numeric string, parsed as the enum's underlying
                // value.
                case "key": if (Enum.TryParse(arg, out KeyCode key)) Input.PressKey(key); else output.WriteLine("no such key: " + arg); break;
                case "touch": if (!Touch(arg)) output.WriteLine("no such object: " + arg); break;
                // Screen's text already ends in newlines, hence Write.
                case "screen": output.Write(Screen()); break;
                // Unknown commands return before the frame advance, unlike failed known ones.
                default: output.WriteLine("unknown command: " + parts[0]); return;
            }
            Engine.RunSeconds(Engine.FrameTime * FramesAfterCommand);
        }

        // A FairyGUI object: the panel's GameObject name, then child names or list item indexes.
        public static GObject FindObject(string path)
        {
            string[] names = path.Split('/');
            GameObject panel = GameObject.Find(names[0]);
            UIPanel ui = panel ? panel.GetComponent<UIPanel>() : null;
            GObject obj = ui != null ? ui.ui : null;
            for (int i = 1; i < names.Length && obj != null; i++)
            {
                GComponent com = obj as GComponent;
                if (com == null) return null;
                obj = int.TryParse(names[i], out int index)
                    ? (index >= 0 && index < com.numChildren ? com.GetChildAt(index) : null)
                    : com.GetChild(names[i]);
            }
            return obj;
        }

        static bool Click(string path)
        {
            GObject obj = FindObject(path);
            // A hidden object counts as missing, so clicking it prints 'no such object'.
            if (obj == null || !obj.visible) return false;
            // Calls the object's click listeners directly instead of simulating a pointer.
            obj.onClick.Call();
            return true;
        }

        // Typing into a text field: the rest of the line after the path becomes its text (empty when there is none).
        static bool Type(string arg)
        {
            string[] parts = arg.Split(new[] { ' ' }, 2);
            GObject obj = FindObject(parts[0]);
            // Only a GTextInput qualifies; any other kind of object at the path fails the same way
            // as a missing one.
            if (!(obj is GTextInput) || !obj.visible) return false;
            obj.text = parts.Length > 1 ? parts[1] : "";
            return true;
        }

        // A tap on an object of the NGUI interface (under the root holding the UICamera); on a scene object the finger
        // stays down at its screen point (steering the boat) until the next touch, key or click lifts it.
        static bool Touch(string path)
        {
            // Unlike click and type, the argument is a GameObject.Find path, not a FairyGUI path.
            GameObject go = GameObject.Find(path);
            if (!go) return false;
            // The UICamera search also covers inactive children; a scene object's press uses its
            // projected screen point with z set to zero.
            if (go.transform.root.GetComponentInChildren<UICamera>(true) == null && Camera.main != null)
            {
                Vector3 at = Camera.main.WorldToScreenPoint(go.transform.position);
                Input.PressMouse(new Vector3(at.x, at.y, 0f));
            }
            // DontRequireReceiver lets objects without these handlers pass silently; the press
            // message is sent before the click.
            go.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
            return true;
        }

        public static string Screen()
        {
            // Two passes over the scene objects: the first dumps every active object with a
            // visible FairyGUI panel as a tree, the second lists active, enabled NGUI labels that
            // have text, so panels always come before labels.
            var sb = new StringBuilder();
            sb.AppendLine("scene: " + Engine.CurrentScene);
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                UIPanel panel = go.GetComponent<UIPanel>();
                if (panel != null && panel.ui != null && panel.ui.visible)
                {
                    sb.AppendLine("panel " + go.name);
                    Describe(panel.ui, 1, sb);
                }
            }
            foreach (GameObject go in Engine.SceneObjects())
            {
                UILabel label = go.activeInHierarchy ? go.GetComponent<UILabel>() : null;
                if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) sb.AppendLine("label " + go.name + ": " + label.text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Depth-first dump with two spaces of indent per level; an unnamed child is printed as its
        /// index, which FindObject also accepts, and a hidden child is skipped together with
        /// everything under it.
        /// </summary>
        static void Describe(GComponent com, int depth, StringBuilder sb)
        {
            for (int i = 0; i < com.numChildren; i++)
            {
                GObject child = com.GetChildAt(i);
                if (!child.visible) continue;
                sb.Append(' ', depth * 2).Append(string.IsNullOrEmpty(child.name) ? i.ToString() : child.name).Append(' ').Append(Kind(child));
                if (!string.IsNullOrEmpty(child.text)) sb.Append(" \"").Append(child.text).Append('"');
                if (!string.IsNullOrEmpty(child.icon)) sb.Append(" icon=").Append(child.icon);
                if (child.displayObject is GoWrapper w && w.wrapTarget) sb.Append(" holds=").Append(Held(w.wrapTarget));
                if (child is GComponent c)
                    foreach (Controller ctrl in c.Controllers) sb.Append(' ').Append(ctrl.name).Append('=').Append(ctrl.selectedPage);
                sb.AppendLine();
                // Recursion happens after the child's line is written, so its own children appear
                // directly beneath it.
                if (child is GComponent inner) Describe(inner, depth + 1, sb);
            }
        }

        // A model shown in a graph: the wrapped object and the objects under it.
        static string Held(GameObject go)
        {
            var names = new List<string>();
            // Only direct children that are active themselves count; a destroyed child fails
            // Unity's bool test and is skipped.
            foreach (Transform t in go.transform) if (t && t.gameObject.activeSelf) names.Add(t.name);
            // For example 'Boat[Hull,Sail]', or just 'Boat' when no child qualifies.
            return names.Count == 0 ? go.name : go.name + "[" + string.Join(",", names) + "]";
        }

        static string Kind(GObject obj)
        {
            // Walks up the class chain to the first type in the FairyGUI namespace, so a game
            // subclass of a FairyGUI button is reported as GButton.
            Type t = obj.GetType();
            while (t.Namespace != "FairyGUI") t = t.BaseType;
            return t.Name;
        }
    }
}
