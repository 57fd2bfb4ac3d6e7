/*
 * Registers an Everest module with empty settings, session and save-data types, plus a map entity
 * that copies whether the game window has input focus into a session flag. The controller asks SDL
 * for the window flags every frame in Update, so the flag turns true when focus arrives and false
 * soon after it leaves.
 */
using System;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;
using SDL2;

namespace Celeste.Mod.bme3_berries;

public class bme3_berriesModule : EverestModule {
    public static bme3_berriesModule Instance { get; private set; }

    public override Type SettingsType => typeof(bme3_berriesModuleSettings);
    /// <summary>
    /// The cast reads Instance, so it only works after the constructor has assigned Instance.
    /// </summary>
    public static bme3_berriesModuleSettings Settings => (bme3_berriesModuleSettings)Instance._Settings;

    public override Type SessionType => typeof(bme3_berriesModuleSession);
    public static bme3_berriesModuleSession Session => (bme3_berriesModuleSession)Instance._Session;

    public override Type SaveDataType => typeof(bme3_berriesModuleSaveData);
    public static bme3_berriesModuleSaveData SaveData => (bme3_berriesModuleSaveData)Instance._SaveData;

    public bme3_berriesModule() {
        Instance = this;
        Logger.SetLogLevel(nameof(bme3_berriesModule), LogLevel.Info);
    }

    public override void Load() {}

    public override void Unload() {}
}

public class bme3_berriesModuleSettings : EverestModuleSettings {}

public class bme3_berriesModuleSession : EverestModuleSession {}

public class bme3_berriesModuleSaveData : EverestModuleSaveData {}

[CustomEntity("bme3_berries/FlagOnFocusController")]
public sealed class FlagOnFocusController : Entity {
    private readonly string flag;

    public FlagOnFocusController(EntityData data, Vector2 offset) : base(data.Position+offset) {
        flag = data.Attr("flag", "");
    }

    /// <summary>
    /// Scene must be a Level or the cast throws; HasFlag tests only the input-focus bit among the
    /// returned window flags.
    /// </summary>
    public override void Update() {
        ((Level)Scene).Session.SetFlag(flag, ((SDL.SDL_WindowFlags)SDL.SDL_GetWindowFlags(Engine.Instance.Window.Handle)).HasFlag(SDL.SDL_WindowFlags.SDL_WINDOW_INPUT_FOCUS));
    }
}
