/*
 * On start, pauses the editor, schedules this GameObject's removal after destroyTime, then throws
 * an exception.
 */
using UnityEngine;
using System;

public class DestroyScript : MonoBehaviour
{

    /// <summary>
    /// Delay in seconds before Destroy removes the GameObject.
    /// </summary>
    public float destroyTime = 0.5f;

    // Use this for initialization
    void Start()
    {
        Debug.Break();
        Destroy(this.gameObject, destroyTime);
        
        throw new Exception("OH MY GOD!");

    }
}
