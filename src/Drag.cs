/*
 * Moves a 2D object with the mouse while the backquote key is held, keeping its offset from the
 * cursor, and lets go of it when the key is released.
 */
using UnityEngine;
using Desktopia;

public class Drag : MonoBehaviour
{
    public GameObject selectedObject;
    private Vector3 offset;
    private void Update()
    {
        var worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (Inputs.GetKey(KeyCode.BackQuote))
        {
            var collider = Physics2D.OverlapPoint(worldPosition);
            if (collider)
            {
                selectedObject = collider.transform.gameObject;
                // The offset also holds the z gap between the object and the camera, so the object
                // keeps its own depth.
                offset = selectedObject.transform.position - worldPosition;
            }
        }
        if (selectedObject)
        {
            selectedObject.transform.position = worldPosition + offset;
        }
        if (Inputs.GetKeyUp(KeyCode.BackQuote) && selectedObject)
        {
            selectedObject = null;
        }
    }
}
