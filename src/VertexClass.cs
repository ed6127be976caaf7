/*
 * Holds one vertex's position, normal and texture coordinate.
 */
using UnityEngine;

public class VertexClass
{
    public Vector3 pos;

    public Vector3 norm;

    public Vector2 uv;

    void Start () {
		
	}
	
	void Update () {
		
	}
}
