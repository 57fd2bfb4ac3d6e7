// Registers the mod and prints the controller's flag as focus moves between the game window and another.
#:project ../src
using System;
using Celeste;
using Celeste.Mod.bme3_berries;
using Monocle;
using SDL2;

new bme3_berriesModule().Register();
var engine = new Engine();
var other = SDL.SDL_CreateWindow("Other", 0, 0, 320, 180, 0);
var level = new Level();
var data = new EntityData();
var name = args.Length > 0 ? data.Values["flag"] = args[0] : "";
var controller = new FlagOnFocusController(data, default) { Scene = level };
foreach (var window in new[] { engine.Window.Handle, other, engine.Window.Handle }) {
    SDL.SDL_SetWindowInputFocus(window);
    SDL.SDL_Delay(200);
    SDL.SDL_PumpEvents();
    controller.Update();
    Console.WriteLine($"{SDL.SDL_GetWindowTitle(window)} focused: flag {(level.Session.Flags.Contains(name) ? "set" : "clear")}");
}
