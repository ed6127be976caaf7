/*
 * Projects decals onto geometry by building DecalProjector instances and cutting meshes into one
 * shared DecalsMesh, which is then pushed to the DS_Decals copy made from decalsPrefab. Awake
 * instantiates that prefab and creates the mesh and cutter, and Start caches proxy meshes and
 * their transforms from a DecalMeshBuffer. CreateDecal raycasts down from this object and projects
 * onto every mesh under the hit collider, while CreateMeshDecal reuses the cached proxies. Both
 * share one projector list kept oldest first, trim it from its head, and cycle through the decal
 * UV rectangles.
 */
using Edelweiss.DecalSystem;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class DecalSystemUnit : MonoBehaviour
{

    public GameObject decalsPrefab;
    private GameObject decalsInstance;
    private DS_Decals m_Decals;
    private Matrix4x4 m_WorldToDecalsMatrix;

    private DecalsMesh m_DecalsMesh;
    private DecalsMeshCutter m_DecalsMeshCutter;
    private int m_UVRectangleIndex = 0;
    /// <summary>
    /// Projectors in creation order; index 0 is the oldest and is the one removed when trimming.
    /// </summary>
    private List<DecalProjector> m_DecalProjectors = new List<DecalProjector>();
    private List<DecalProjector> m_DecalProjectors_environment = new List<DecalProjector>();

    private void NextUVRectangleIndex()
    {
        // Wraps to the first rectangle after the last, e.g. with 4 rectangles index 3 goes to 0.
        m_UVRectangleIndex++;
        if (m_UVRectangleIndex >= m_Decals.uvRectangles.Length)
            m_UVRectangleIndex = 0;
    }

    //Foot references
    [SerializeField] private Transform footRight;
    [SerializeField] private Transform footLeft;

    private float timer = 0f;
    public float limiteTimer = 2f;
    public float safeTimer = 2f;
    private Material material;
    private DecalMeshBuffer meshBuffer;
    /// <summary>
    /// Height above the chosen point where the projector is placed, since subtracting the downward
    /// ray direction moves it up.
    /// </summary>
    public float decalProjectorOffset = 0.5f;
    public Vector3 decalProjectorScale = new Vector3(0.2f, 2f, 0.2f);
    public float cullingAngle = 90f;
    public float meshOffset = 0.001f;

    Thread thread;

    public enum DecalPosition
    {
        Middle,
        FootRight,
        FootLeft
    }
    public DecalPosition decalPosition;

    private Vector3 hitPosition;
    private Vector3 rotation;

    private Vector3 rot1 = new Vector3(-33f, 41f, 33f);

    private Vector3 rot2 = new Vector3(-33f, -41f, 57f);

    private Vector3 rot3 = new Vector3(33f, -41f, -57f);

    private Vector3 rot4 = new Vector3(33f, 41f, -33f);

    /// <summary>
    /// Proxy meshes and matrices filled by Start; they stay empty when no DecalMeshBuffer exists,
    /// so CreateMeshDecal then adds no projectors.
    /// </summary>
    MeshFilter[] l_MeshFilter = new MeshFilter[0];
    Mesh[] l_Mesh = new Mesh[0];
    Matrix4x4[] l_WorldToMeshMatrix = new Matrix4x4[0];
    Matrix4x4[] l_MeshToWorldMatrix = new Matrix4x4[0];

    private void Awake()
    {
        // The copy is a separate root object, so OnDestroy destroys it explicitly.
        GameObject l_GameObject = Instantiate(decalsPrefab);

        decalsInstance = l_GameObject;

        m_Decals = l_GameObject.GetComponentInChildren<DS_Decals>();

        if (m_Decals == null) //implicit cast works here
            Debug.LogError("The 'decalsPrefab' does not contain a 'DS_Decals' instance!");
        else
        {
            m_DecalsMesh = new DecalsMesh(m_Decals);
            m_DecalsMeshCutter = new DecalsMeshCutter();
            m_WorldToDecalsMatrix = m_Decals.CachedTransform.worldToLocalMatrix;
        }

        // Requires a MeshRenderer somewhere in the prefab copy; reading material gives this
        // component its own material instance.
        material = l_GameObject.GetComponentInChildren<MeshRenderer>().material;
    }

    void Start()
    {

        meshBuffer = FindObjectOfType<DecalMeshBuffer>();

        if (meshBuffer != null)
        {
            l_MeshFilter = meshBuffer.proxysMeshs;

            l_Mesh = new Mesh[l_MeshFilter.Length];
            l_WorldToMeshMatrix = new Matrix4x4[l_MeshFilter.Length];
            l_MeshToWorldMatrix = new Matrix4x4[l_MeshFilter.Length];

            for (int i = 0; i < l_MeshFilter.Length; i++)
            {
                l_Mesh[i] = l_MeshFilter[i].sharedMesh;

                // Matrices are captured once here, so later movement of a proxy is not reflected
                // in decals made by CreateMeshDecal.
                l_WorldToMeshMatrix[i] = l_MeshFilter[i].gameObject.GetComponent<Renderer>().transform.worldToLocalMatrix;
                l_MeshToWorldMatrix[i] = l_MeshFilter[i].gameObject.GetComponent<Renderer>().transform.localToWorldMatrix;
            }

        }
        thread = new Thread(CreateMeshDecal);
    }

    public void OnDestroy()
    {
        Destroy(decalsInstance);
    }

    public void RemoveDecal()
    {
        // Does nothing when no projector exists; otherwise it drops the oldest one and pushes the
        // updated mesh.
        if (m_DecalProjectors.Count != 0)
        {
            DecalProjector l_DecalDecalProjector0 = m_DecalProjectors[0];
            m_DecalProjectors.RemoveAt(0);
            m_DecalsMesh.RemoveProjector(l_DecalDecalProjector0);
            m_Decals.UpdateDecalsMeshes(m_DecalsMesh);
        }
    }

    public void CreateDecal(DecalPosition _decalPostion)
    {
        decalPosition = _decalPostion;

        // The ray starts one unit above this object and points straight down, with no distance
        // limit.
        Ray l_Ray = new Ray(new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Vector3.down);

        Vector3 l_Normal = new Vector3();

        RaycastHit l_RaycastHit;

        if (Physics.Raycast(l_Ray, out l_RaycastHit, Mathf.Infinity))
        {
            // Removes only the oldest projector per call; because each hit mesh adds its own
            // projector, the count can pass 80.
            if (m_DecalProjectors.Count >= 80)
            {
                DecalProjector l_DecalDecalProjector0 = m_DecalProjectors[0];
                m_DecalProjectors.RemoveAt(0);
                m_DecalsMesh.RemoveProjector(l_DecalDecalProjector0);
            }

            Vector3 l_Position = new Vector3(0, 0, 0);

            switch(_decalPostion)
            {
                case DecalPosition.Middle:
                    // decalProjectorOffset times the downward direction is subtracted, e.g. a foot
                    // at y 0.1 with offset 0.5 gives a projector at y 0.6.
                    l_Position = transform.position - decalProjectorOffset * l_Ray.direction.normalized;
                    break;
                case DecalPosition.FootRight:
                    l_Position = footRight.transform.position - decalProjectorOffset * l_Ray.direction.normalized;
                    break;
                case DecalPosition.FootLeft:
                    l_Position = footLeft.transform.position - decalProjectorOffset * l_Ray.direction.normalized;
                    break;
            }
            

            Vector3 l_Forward = transform.forward;
            Vector3 l_Up = transform.up;

            Quaternion l_Rotation = Quaternion.LookRotation(l_Forward, l_Up);

            // Random.value lies between 0 and 1, so the yaw is replaced by a random angle from 0
            // to 360 degrees while this object's pitch and roll are kept.
            Quaternion l_newRot = Quaternion.Euler(0f, 360f * Random.value, 0f);

            l_Rotation = Quaternion.Euler(l_Rotation.eulerAngles.x, l_newRot.eulerAngles.y, l_Rotation.eulerAngles.z);

            MeshFilter[] meshFilters = l_RaycastHit.collider.GetComponentsInChildren<MeshFilter>();

            if (meshFilters != null)
            {
                Mesh[] meshes = new Mesh[meshFilters.Length];

                // Each child mesh gets its own projector, so one hit adds one projector per mesh
                // that has a shared mesh and advances the UV index for each.
                for (int i = 0; i < meshFilters.Length; i++)
                {
                    meshes[i] = meshFilters[i].sharedMesh;

                    if (meshes[i] != null)
                    {
                        DecalProjector l_DecalDecalProjector = new DecalProjector(l_Position, l_Rotation, decalProjectorScale, cullingAngle, meshOffset, m_UVRectangleIndex, m_UVRectangleIndex);

                        m_DecalProjectors.Add(l_DecalDecalProjector);

                        // For each mesh the steps run in this order: add the projector, add the
                        // target mesh with its world-to-mesh and mesh-to-world matrices, cut,
                        // offset the vertices, then push the result to DS_Decals.
                        m_DecalsMesh.AddProjector(l_DecalDecalProjector);

                        Matrix4x4 l_WorldToMeshMatrix = meshFilters[i].gameObject.GetComponent<Renderer>().transform.worldToLocalMatrix;
                        Matrix4x4 l_MeshToWorldMatrix = meshFilters[i].gameObject.GetComponent<Renderer>().transform.localToWorldMatrix;

                        m_DecalsMesh.Add(meshes[i], l_WorldToMeshMatrix, l_MeshToWorldMatrix);

                        m_DecalsMeshCutter.CutDecalsPlanes(m_DecalsMesh);

                        m_DecalsMesh.OffsetActiveProjectorVertices();

                        m_Decals.UpdateDecalsMeshes(m_DecalsMesh);

                        NextUVRectangleIndex();
                    }
                }

            }
        }
    }

    public void createDecal_Environment(string _type, Vector3 _hitPosition, Vector3 _rotation)
    {
    }

    void CreateMeshDecal()
    {
        {
            // Drops the oldest projector before adding new ones; unlike RemoveDecal, no mesh
            // update is pushed until the loop below runs.
            if (m_DecalProjectors.Count >= 5)
            {
                DecalProjector l_DecalDecalProjector0 = m_DecalProjectors[0];

                m_DecalProjectors.RemoveAt(0);

                m_DecalsMesh.RemoveProjector(l_DecalDecalProjector0);
            }
        }

        Quaternion l_Rotation = Quaternion.Euler(0f, 0f, 0f);

        // Uses the hitPosition and rotation fields, read as Euler angles in degrees.
        l_Rotation = Quaternion.Euler(rotation.x, rotation.y, rotation.z);

        // Iterates the proxies cached in Start, with the same per-mesh steps as CreateDecal.
        for (int i = 0; i < l_MeshFilter.Length; i++)
        {
            if (l_Mesh[i] != null)
            {
                DecalProjector l_DecalDecalProjector = new DecalProjector(hitPosition, l_Rotation, decalProjectorScale, cullingAngle, meshOffset, m_UVRectangleIndex, m_UVRectangleIndex);
                m_DecalProjectors.Add(l_DecalDecalProjector);

                m_DecalsMesh.AddProjector(l_DecalDecalProjector);

                {
                    m_DecalsMesh.Add(l_Mesh[i],
                        l_WorldToMeshMatrix[i],
                        l_MeshToWorldMatrix[i]);

                    m_DecalsMeshCutter.CutDecalsPlanes(m_DecalsMesh);

                    m_DecalsMesh.OffsetActiveProjectorVertices();

                    m_Decals.UpdateDecalsMeshes(m_DecalsMesh);

                    NextUVRectangleIndex();
                }
            }
        }
    }
}
