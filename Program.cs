// The host: builds the scene, runs a frame an argument and prints the boxes after each.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds ground, a wall on layer 8, two otters on layer 9 driven by Move, a Drag and a
// SphereSpawner. Each argument, such as "640,360,Backslash", sets the mouse position and the held
// keys before one 0.1-second frame.
Screen.resolutions = [new(1280, 720), new(1920, 1080)];
Camera.main = new GameObject().AddComponent<Camera>();
new GameObject().AddComponent<Drag>();
var sphere = Box("Sphere", 0, 0, 1);
// The sphere is taken out of the scene so this template is never hit, ticked or printed, while the
// spawner's copies do join the scene.
GameObject.scene.Remove(sphere);
// The field is private, so reflection sets it.
typeof(SphereSpawner).GetField("sphere", BindingFlags.Instance | BindingFlags.NonPublic)
    .SetValue(new GameObject().AddComponent<SphereSpawner>(), sphere);
Box("Ground", 0, -5, 12);
Box("Wall", -5, -4, 1, 8);
foreach (var x in new[] { -1, 3 })
{
    var otter = Box("Otter", x, -4, 1, 9);
    otter.AddComponent<Animator>();
    var move = otter.AddComponent<Move>();
    (move.speed, move.distance, move.wallDistance, move.otterDistance, move.wall, move.otter) =
        (1, 0.5f, 0.05f, 0.05f, (LayerMask)(1 << 8), (LayerMask)(1 << 9));
    // The probe children sit 0.6 to the left and are mirrored when the otter's Y rotation is not
    // zero. They have no collider, so they are never hit or printed.
    move.groundDetection = Child(otter, -0.6f, -0.5f);
    move.wallDetection = move.otterDetection = Child(otter, -0.6f, 0);
}
foreach (var frame in args)
{
    var parts = frame.Split(',');
    Input.mousePosition = new(float.Parse(parts[0]), float.Parse(parts[1]), 0);
    Desktopia.Inputs.Press(parts[2..].Select(Enum.Parse<KeyCode>).ToArray());
    Engine.Frame(0.1f);
    foreach (var box in GameObject.scene.Where(box => box.GetComponent<Collider2D>()))
        Console.WriteLine($"{box.name} {box.transform.position:0.00}");
}

static GameObject Box(string name, float x, float y, float width, int layer = 0)
{
    var box = new GameObject(name) { layer = layer, transform = { localPosition = new(x, y, 0) } };
    box.AddComponent<Collider2D>().size = new(width, 1, 0);
    return box;
}

static Transform Child(GameObject parent, float x, float y) =>
    new GameObject { transform = { parent = parent.transform, localPosition = new(x, y, 0) } }.transform;
