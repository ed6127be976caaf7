/*
 * Holds one mesh entry's id, parent id, name and origin point, each set and read through its own
 * setter and getter.
 */
using UnityEngine;

public class ClassImpMesh
{
    private int id;
    private string name;
    private int pId;
    private Vector3 origin;

    /// <summary>
    /// Only the id comes from the caller; the parent id starts at 0, the name empty and the origin
    /// at zero.
    /// </summary>
    public ClassImpMesh(int i)
    {
        id = i;
        origin = new Vector3(0, 0, 0);
        pId = 0;
        name = string.Empty;
    }

    public void SetID(int i)
    {
        id = i;
    } 
    public void SetName(string n)
    {
        name = n;
    }
    public void SetPID(int i)
    {
        pId = i;
    }
    public void SetOrig(Vector3 v)
    {
        origin = v;
    }

    public int GetID()
    {
        return id;
    }
    public int GetPID()
    {
        return pId;
    }
    public string GetName()
    {
        return name;
    }
    public Vector3 GetOrig()
    {
        return origin;
    }
}
