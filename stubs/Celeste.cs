// Stand-in for the game, its loader and its engine: only the members that the mod uses.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SDL2;

namespace Monocle {
    /// <summary>
    /// Bare imitations of the engine, game and mod loader, several with empty bodies unlike the
    /// real classes.
    /// </summary>
    public class Engine {
        public static Engine Instance;
        public GameWindow Window;
        public Engine() {
            Instance = this;
            Window = new(SDL.SDL_CreateWindow("Celeste", 0, 0, 320, 180, 0));
        }
    }

    public record GameWindow(IntPtr Handle);

    public class Scene {}

    public class Entity {
        public Scene Scene;
        /// <summary>
        /// This stub drops the position, whereas Monocle's Entity constructor stores it in
        /// Position.
        /// </summary>
        public Entity(Vector2 position) {}
        /// <summary>
        /// Empty here, whereas Monocle's Entity.Update updates the entity's components.
        /// </summary>
        public virtual void Update() {}
    }
}

namespace Celeste {
    public class Level : Monocle.Scene {
        public Session Session = new();
    }

    public class Session {
        public HashSet<string> Flags = new();
        public void SetFlag(string flag, bool set) => _ = set ? Flags.Add(flag) : Flags.Remove(flag);
    }

    public class EntityData {
        public Vector2 Position;
        public Dictionary<string, string> Values = new();
        public string Attr(string key, string defaultValue) => Values.GetValueOrDefault(key, defaultValue);
    }
}

namespace Celeste.Mod {
    public abstract class EverestModule {
        public abstract Type SettingsType { get; }
        public abstract Type SessionType { get; }
        public abstract Type SaveDataType { get; }
        public object _Settings, _Session, _SaveData;
        public abstract void Load();
        public abstract void Unload();
        public void Register() {
            _Settings = Activator.CreateInstance(SettingsType);
            _Session = Activator.CreateInstance(SessionType);
            _SaveData = Activator.CreateInstance(SaveDataType);
            Load();
        }
    }

    public class EverestModuleSettings {}
    public class EverestModuleSession {}
    public class EverestModuleSaveData {}

    public enum LogLevel { Info }
    public static class Logger {
        public static void SetLogLevel(string tag, LogLevel level) {}
    }
}

namespace Celeste.Mod.Entities {
    public class CustomEntityAttribute : Attribute {
        public CustomEntityAttribute(string id) {}
    }
}
