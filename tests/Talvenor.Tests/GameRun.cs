using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using Xunit;

// The game's statics (engine, singletons) are one world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talvenor.Tests
{
    // Boots the game through the start's own scene table in a new save folder. Each test runs in a fresh load of the
    // game's assemblies, as a new start of the player would: `if (InFreshGame()) return;` opens every test.
    public abstract class GameRun : IDisposable
    {
        /// <summary>
        /// False in the runner's own load; only the copy loaded below is set true, and there the
        /// test body runs.
        /// </summary>
        static bool fresh = false;
        protected readonly string SaveFolder = Path.Combine(Path.GetTempPath(), "talvenor-" + Guid.NewGuid().ToString("N"));

        class GameContext : AssemblyLoadContext
        {
            readonly AssemblyDependencyResolver resolver = new AssemblyDependencyResolver(typeof(GameRun).Assembly.Location);

            /// <summary>
            /// Collectible, so Unload drops the game's statics after each test.
            /// </summary>
            public GameContext() : base(true) { }

            protected override Assembly Load(AssemblyName name)
            {
                // These resolve to the runner's own copies, so Assert's exceptions and framework
                // types are the ones xunit knows; everything else, the game included, loads anew.
                if (name.Name.StartsWith("xunit") || name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft")) return null;
                string path = resolver.ResolveAssemblyToPath(name);
                return path == null ? null : LoadFromAssemblyPath(path);
            }
        }

        protected bool InFreshGame([CallerMemberName] string test = null)
        {
            if (fresh) return false;
            var context = new GameContext();
            try
            {
                Assembly tests = context.LoadFromAssemblyPath(typeof(GameRun).Assembly.Location);
                tests.GetType(typeof(GameRun).FullName).GetField(nameof(fresh), BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
                object run = Activator.CreateInstance(tests.GetType(GetType().FullName));
                // The test is found by name, so it must be public, parameterless and not
                // overloaded.
                try { run.GetType().GetMethod(test).Invoke(run, null); }
                catch (TargetInvocationException e) { ExceptionDispatchInfoThrow(e.InnerException); }
                finally { ((IDisposable)run).Dispose(); }
            }
            finally { context.Unload(); }
            // The runner's copy of the test returns here; its outcome is the inner run's.
            return true;
        }

        /// <summary>
        /// Rethrows with the test's own stack trace, so a failure points at its assertion rather
        /// than at Invoke.
        /// </summary>
        static void ExceptionDispatchInfoThrow(Exception e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw(); }

        protected string Boot()
        {
            var log = new StringWriter();
            // Boot's console output is captured and returned; Dispose puts standard output back.
            Console.SetOut(log);
            Player.Game.Boot(SaveFolder);
            return log.ToString();
        }

        protected string Run(string commands) { return Player.Game.Run(commands); }

        // A returning player's saves, written before the start reads them: a text as it is, anything else as the game
        // saves it.
        protected void SaveBeforeStart(params (string key, object value)[] saves)
        {
            // Points the engine at this test's folder first, so the saves land where Boot reads
            // them.
            UnityEngine.Engine.Reset(SaveFolder);
            foreach (var (key, value) in saves) UnityEngine.PlayerPrefs.SetString(key, value as string ?? Tools.ObjectToJson(value));
            UnityEngine.PlayerPrefs.Save();
        }

        public void Dispose()
        {
            // The runner's instance booted nothing.
            if (!fresh) return;
            Player.Game.Quit();
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            if (Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
        }
    }
}
