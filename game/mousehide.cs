/*
 * Hides the mouse cursor again on every frame while this component is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class mousehide : MonoBehaviour
{
    public virtual void Update()
    {
        Screen.showCursor = false;
    }

    public virtual void Main()
    {
    }
}
