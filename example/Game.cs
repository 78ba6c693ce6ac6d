// Does the part that Unity plays for the game: builds its scenes in code with the objects and inspector
// values that a scene file would hold, runs frames from typed commands, and prints what the screen
// would show. The sprites are blank placeholders.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

/// <summary>
/// (skipped)
/// </summary>
public static class Game {

    /// <summary>
    /// One step is a sixtieth of a second, so a command of 60 frames plays one second of game time.
    /// </summary>
    const float frame = 1 / 60f;

    static readonly string[] arrows = { "left", "right", "up", "down" };

    /// <summary>
    /// Four blank sprites named 0 to 3, shared by every walker as its facing textures; Show prints
    /// the name.
    /// </summary>
    static readonly Sprite[] sprites = Enumerable.Range(0, 4).Select(i => new Sprite { name = i.ToString() }).ToArray();

    public static void Main() => Run(Console.In, Console.Out);

    /// <summary>
    /// Build order sets the indexes: TitleScreen is 0, Level1 is 1, Level2 is 2. Both levels come
    /// from the same builder, so they start with identical layouts.
    /// </summary>
    public static void Boot() => Engine.Boot(("TitleScreen", Title), ("Level1", Level), ("Level2", Level));

    public static void Run(TextReader input, TextWriter output) {
        Boot();
        // Reading stops at the end of input or once a command sets Engine.quit, so lines after a
        // quitting click never run.
        for (string line; !Engine.quit && (line = input.ReadLine()) != null;) Command(line, output);
    }

    public static void Command(string line, TextWriter output) {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only the click, hover and leave branches use this. It is null when the line is not two
        // words, when no object has that name, or when the object lacks a ButtonHover; the first
        // object with the name wins.
        var button = words.Length == 2 ? Engine.objects.FirstOrDefault(o => o.name == words[1])?.GetComponent<ButtonHover>() : null;
        // "30 right" holds Horizontal at 1 for 30 frames. "2 sideways" fails the arrow check and
        // falls through to unknown command.
        if (words.Length > 0 && int.TryParse(words[0], out int frames) && words.Skip(1).All(arrows.Contains)) {
            // Each axis is -1, 0 or 1: opposite words cancel, and a repeated word counts once.
            Engine.axes["Horizontal"] = (words.Contains("right") ? 1 : 0) - (words.Contains("left") ? 1 : 0);
            Engine.axes["Vertical"] = (words.Contains("up") ? 1 : 0) - (words.Contains("down") ? 1 : 0);
            for (int i = 0; i < frames && !Engine.quit; i++) Engine.Step(frame);
            Engine.axes.Clear();
        } else if (line.Trim() == "swap") {
            // Press marks SwapCam for the next frame only, so exactly one frame sees GetButtonDown
            // true.
            Engine.Press("SwapCam");
            Engine.Step(frame);
        } else if (line.Trim() == "show") {
            Show(output);
        } else if (words.Length != 2 || !new[] { "click", "hover", "leave" }.Contains(words[0])) {
            output.WriteLine($"unknown command: {line}");
        } else if (button == null) {
            output.WriteLine($"no button {words[1]} here");
        } else {
            // The handler runs inside one frame, between Start and Update. Click calls
            // ButtonMain.mouseclick on the same object; hover and leave call the ButtonHover
            // handlers.
            Engine.Step(frame, words[0] == "click" ? button.GetComponent<ButtonMain>().mouseclick : words[0] == "hover" ? button.onHover : button.offHover);
        }
    }

    /// <summary>
    /// Prints one line per object in list order. Position and x scale show at most two decimals, so
    /// 3.456 prints as 3.46, followed by any text, sprite, colour or camera size the object has.
    /// </summary>
    static void Show(TextWriter output) {
        output.WriteLine(Engine.SceneName);
        foreach (var go in Engine.objects) {
            var p = go.transform.position;
            var line = $"{go.name} ({p.x:0.##}, {p.y:0.##}) scale {go.transform.localScale.x:0.##}";
            if (go.GetComponent<Text>() is Text text) line += $" \"{text.text}\"";
            if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr) line += $" sprite {sr.sprite?.name} colour {Show(sr.color)}";
            if (go.GetComponent<Image>() is Image image) line += $" colour {Show(image.color)}";
            if (go.GetComponent<Camera>() is Camera camera) line += $" size {camera.orthographicSize:0.##}";
            output.WriteLine(line);
        }
    }

    static string Show(Color c) => $"{c.r:0.##},{c.g:0.##},{c.b:0.##},{c.a:0.##}";

    static void Title() {
        Button("Start", 0, 50, 0);
        Button("Quit", 0, -50, 2);
    }

    // Both levels: the maze spans x -21..21 and y -35..30, with the exit just above it.
    static void Level() {
        Put("VarMain", 0, 0).AddComponent<VarMain>();
        Walker("Player", 0, 0, 0).AddComponent<PlayerMain>().speed = 6;
        var camera = Put("Main Camera", 0, 0);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 5;
        var follow = camera.AddComponent<CameraMain>();
        follow.speed = 8;
        follow.zoomSpeed = 15;
        var green = Walker("Green", -18, -30, 1, "Enemy").AddComponent<AIGreen>();
        green.speed = 1;
        green.maxSpeed = 1;
        var red = Walker("Red", 18, -30, 2, "Enemy").AddComponent<AIRed>();
        red.speed = 1;
        red.maxSpeed = 1;
        Orange(0, -30);
        var spawner = Put("Spawner", 0, -25);
        Box(spawner, true);
        var spawn = spawner.AddComponent<EnemySpawn>();
        spawn.spawnTime = 5;
        spawn.randTime = 2;
        spawn.maxSpawn = 3;
        // Engine.Prefab takes this second Orange out of the object list, so it is never stepped or
        // shown and serves only as the spawner's template.
        spawn.spawn = Engine.Prefab(Orange(0, 0));
        for (int i = 0; i < 7; i++) {
            // Pieces sit at x = 3i - 9, from -9 to 9, as trigger boxes; their icons line up from x
            // -180 to 180.
            var piece = Put("KeyPiece" + i, 3 * i - 9, 4);
            Box(piece, true);
            piece.AddComponent<KeyPeice>().type = i;
            var icon = Put("KeyIcon" + i, 60 * i - 180, 700);
            icon.AddComponent<KeyCanvas>().type = i;
            icon.AddComponent<Image>();
        }
        Put("Box", 0, 700).AddComponent<BoxMain>();
        var door = Put("Door", 0, 31);
        door.AddComponent<DoorMain>();
        // The door fills the 3-wide gap between the two top walls, which span x -22.5..-1.5 and
        // 1.5..22.5. The exit trigger sits two units above the door.
        Box(door, false, 3);
        var exit = Put("Exit", 0, 33);
        exit.AddComponent<DoorTrigger>();
        Box(exit, true, 3);
        string[] hud = { "Lives", "Points", "Level", "Time" };
        for (int i = 0; i < 4; i++) {
            var text = Put(hud[i], 200 * i - 300, 450);
            text.AddComponent<Text>();
            text.AddComponent<TextMain>().type = i + 1;
        }
        Button("Restart", 300, -450, 1);
        Button("Title", 450, -450, 0, 1);
        // The tilemap starts with no tiles. PelletMain keeps the trigger box as col and gets a
        // four-slot contact array for it.
        var pellet = Put("Pellet", 0, -3);
        var tiles = pellet.AddComponent<Tilemap>();
        tiles.layoutGrid = pellet.AddComponent<Grid>();
        var eat = pellet.AddComponent<PelletMain>();
        eat.col = Box(pellet, true);
        eat.contacts = new ContactPoint2D[4];
        eat.tmp = tiles;
        // The side walls are 68 tall around y -2.5, so they span y -36.5 to 31.5 and meet the
        // bottom wall and the top walls.
        Wall(-22, -2.5f, 1, 68);
        Wall(22, -2.5f, 1, 68);
        Wall(0, -36, 45, 1);
        Wall(-12, 31, 21, 1);
        Wall(12, 31, 21, 1);
    }

    static GameObject Put(string name, float x, float y, string tag = "Untagged") {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y);
        return go;
    }

    static Collider2D Box(GameObject go, bool trigger, float width = 1, float height = 1) {
        var box = go.AddComponent<Collider2D>();
        box.isTrigger = trigger;
        box.size = new Vector2(width, height);
        return box;
    }

    static void Button(string name, float x, float y, int type, int subtype = 0) {
        var go = Put(name, x, y);
        var main = go.AddComponent<ButtonMain>();
        main.type = type;
        main.subtype = subtype;
        go.AddComponent<Image>();
        go.AddComponent<ButtonHover>().pushSize = 5;
    }

    // The player and the enemies: a body, a box, a sprite and the facing that picks it.
    static GameObject Walker(string name, float x, float y, int type, string tag = "Untagged") {
        var go = Put(name, x, y, tag);
        // The engine checks a collider pair only when one side has a Rigidbody2D. Walls, pieces
        // and doors have none, so every contact the engine reports involves a walker.
        go.AddComponent<Rigidbody2D>();
        // A solid box: when it meets another solid box the engine sends collision messages, and
        // when it meets a trigger it sends trigger messages.
        Box(go, false);
        go.AddComponent<SpriteRenderer>();
        var facing = go.AddComponent<PlayerFacing>();
        facing.type = type;
        facing.textures = sprites;
        return go;
    }

    static GameObject Orange(float x, float y) {
        var go = Walker("Orange", x, y, 3, "Enemy");
        var wander = go.AddComponent<AIOrange>();
        wander.speed = 1;
        wander.maxSpeed = 2;
        return go;
    }

    static void Wall(float x, float y, float width, float height) {
        var wall = Put("Wall", x, y);
        wall.AddComponent<WallMain>();
        // The engine's physics only reports overlaps, so this box makes the wall raise collision
        // messages but stops no body.
        Box(wall, false, width, height);
    }
}
