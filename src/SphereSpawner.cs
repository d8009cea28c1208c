/*
 * Spawns copies of a prefab at the desktop cursor when backslash is pressed, after setting the
 * fullscreen window to the last listed screen resolution.
 */
using UnityEngine;
using Desktopia;
using Desktopia.Windows;
using System.Collections.Generic;

public class SphereSpawner : MonoBehaviour
{
    [SerializeField]
    private GameObject sphere;
    private List<GameObject> spheres;
    void Start()
    {
        Screen.SetResolution(Screen.resolutions[Screen.resolutions.Length - 1].width, Screen.resolutions[Screen.resolutions.Length - 1].height, true);
        Desktopia.Windows.Main.SetSize(Screen.resolutions[Screen.resolutions.Length - 1].width, Screen.resolutions[Screen.resolutions.Length - 1].height);
        Colliders.RecalculateScreenToWorld();

        // The list is created before the key handler is registered, so Spawn never adds to a null
        // list.
        spheres = new List<GameObject>();

        Inputs.AddOnKeyDown(KeyCode.Backslash, Spawn);
    }

    private void Spawn()
    {
        spheres.Add(Instantiate(sphere, Colliders.ScreenToWorldPosition(Desktopia.Cursor.Position), Quaternion.identity));
    }
}
