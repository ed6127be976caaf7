/*
 * Holds ObjectPoolManager instances in an indexed array, loads pool prefabs from Resources/Pools,
 * and sends every spawn, recycle and destroy call to the pool at a given index.
 * InitiateActivePools sizes the array and resets the fill cursor. InstantiatePool then fills slots
 * either in order or at an explicit index. Each spawn method casts the pooled component to
 * Transform, places the object and may parent it. Some also attach a timed recycle through the
 * object's PoolComponent. Slots must be filled before any spawn or recycle call uses their index.
 */
using UnityEngine;

public class PoolController : Singleton<PoolController>
{
    //----------------------------------VARIAVEIS----------------------------//

    //Todos os pools ativos
    private ObjectPoolManager[] activePools = new ObjectPoolManager[2];

    /// <summary>
    /// Next slot for the sequential InstantiatePool overload; only InitiateActivePools resets it.
    /// </summary>
    private int _index;
    

//----------------------------------FUNÇÕES------------------------------------//

    protected PoolController()
    {

    }

    // Use this for initialization
    void Awake()
    {

        //Faz esse gameobject não deletar no load de uma nova cena
        DontDestroyOnLoad(this);

    }

        // Use this for initialization
    void Start()
    {

    }

    //Inicia os array de todos os pools com tamanho dos jogadores
    public void InitiateActivePools(int numberOfPlayers)
    {
        // One slot per player plus three more, so 2 players give 5 slots. Replacing the array
        // drops its references without destroying existing pools.
        activePools = new ObjectPoolManager[numberOfPlayers + 1 + 1 + 1];
        _index = 0;
         // MAP pool
         // Map is on the 1st position 0

    }



    //Instantitae no pool na posição index
    public void InstantiatePool(string _poolName)
    {
        // Once every slot is filled, further calls load nothing.
        if (_index >= activePools.Length)
        {
            return;
        }
        // Resources.Load returns null for an unknown name, and Instantiate then throws.
        GameObject poolObj = Instantiate(Resources.Load<GameObject>("Pools/" + _poolName));
        // Passing false keeps the prefab's local transform values under this object.
        poolObj.transform.SetParent(this.gameObject.transform, false);
        // Null if the prefab has no ObjectPoolManager; spawns from this slot would then throw.
        activePools[_index] = poolObj.GetComponent<ObjectPoolManager>();
        _index++;
    }
    /// <summary>
    /// Overwrites whatever pool sits at _playerIndex without destroying it, and leaves _index
    /// alone.
    /// </summary>
    public void InstantiatePool(string _poolName, int _playerIndex)
    {
        GameObject poolObj = Instantiate(Resources.Load<GameObject>("Pools/" + _poolName));
        poolObj.transform.SetParent(this.gameObject.transform, false);
        activePools[_playerIndex] = poolObj.GetComponent<ObjectPoolManager>();
    }

    public void InstantiateParticle(PrefabsEnum _particle, int _playerIndex)
    {
        // Spawns at the origin with no rotation; the reference is discarded.
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, typeof(Transform)) as Transform;
    }

    public GameObject InstantiateParticle(PrefabsEnum _particle, int _playerIndex, Transform _transform, bool _isParent)
    {
        // If the pool has no entry for this prefab it returns null, and the member access below
        // throws.
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, _transform.position, _transform.rotation, typeof(Transform)) as Transform;
        if (_isParent)
        {
            // SetParent keeps the world pose by default, so the object stays where it was placed.
            particleObj.SetParent(_transform);
        }
        return particleObj.gameObject;
    }

    public GameObject InstantiateParticle(PrefabsEnum _particle, int _playerIndex, Vector3 _position, Quaternion _quaternion)
    {
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, _position, _quaternion, typeof(Transform)) as Transform;
        return particleObj.gameObject;
    }

    //Instantiate Particle on Position by Pool Index and then recycle
    public void InstantiateThenRecycle(PrefabsEnum _particle, int _playerIndex, Transform _transform, float _recycleTime, bool _isParent = false)
    {
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, _transform.position, _transform.rotation, typeof(Transform)) as Transform;

        if (_isParent)
        {
            particleObj.SetParent(_transform);
        }
        // The prefab must carry a PoolComponent, or this throws; the object returns to the same
        // pool after _recycleTime seconds.
        particleObj.GetComponent<PoolComponent>().SetRecycle(activePools[_playerIndex], _particle, _recycleTime);
    }

    public GameObject InstantiateThenRecycle(PrefabsEnum _particle, int _playerIndex, Vector3 _position, float _recycleTime)
    {
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, _position, new Quaternion(0,0,0,0), typeof(Transform)) as Transform;
        PoolComponent pc = particleObj.GetComponent<PoolComponent>();
        // Only this overload tolerates a missing PoolComponent; the object then stays active until
        // it is recycled by hand.
        if (pc)
        {
            pc.SetRecycle(activePools[_playerIndex], _particle, _recycleTime);
        }
        return particleObj.gameObject;
    }
    public void InstantiateThenRecycle(PrefabsEnum _particle, int _poolIndex, Vector3 _position, Vector3 _localScale, float _recycleTime)
    {
        Transform particleObj = activePools[_poolIndex].Instantiate(_particle, _position, new Quaternion(0, 0, 0, 0), typeof(Transform)) as Transform;
        // The pool does not reset scale when it hands an object out again, so this scale carries
        // over to later spawns.
        particleObj.localScale = _localScale;
        particleObj.GetComponent<PoolComponent>().SetRecycle(activePools[_poolIndex], _particle, _recycleTime);
    }

    public Transform InstantiateThenRecycle(PrefabsEnum _particle, int _playerIndex, Vector3 _vector3, Transform _transform, float _recycleTime, bool _isParent)
    {
        Transform particleObj = activePools[_playerIndex].Instantiate(_particle, _vector3, new Quaternion(0, 0, 0, 0), typeof(Transform)) as Transform;
        if (_isParent)
        {
            particleObj.SetParent(_transform);
        }

        particleObj.GetComponent<PoolComponent>().SetRecycle(activePools[_playerIndex], _particle, _recycleTime);
        
        return particleObj;
    }


    public void RecycleParticleImmediately(PrefabsEnum _particle, int _playerIndex, GameObject _particleObj)
    {
        activePools[_playerIndex].RecicleObject(_particle, _particleObj);
    }


    public void RecycleProjectile(PrefabsEnum _projectile, int _playerIndex, GameObject _projectileObj, ProjectileMoveScript _projectileMoveScript)
    {
        // Destroy takes effect at the end of the frame; the pooled object goes back without that
        // movement component.
        Destroy(_projectileMoveScript);

        activePools[_playerIndex].RecicleObject(_projectile, _projectileObj);
    }

    public void DestroyPool()
    {
        // Destroys each pool that exists; Clear then nulls every slot but keeps the length, and
        // _index is not reset.
        for (int i = 0; i < activePools.Length; i++)
        {
            if (activePools[i] != null)
            {
                Destroy(activePools[i].gameObject);
            }
        }
        System.Array.Clear(activePools, 0, activePools.Length);
        
    }

    public void DestroyPool(int poolIndex)
    {
        // There is no null check; the slot still holds a reference to the destroyed object.
        Destroy(activePools[poolIndex].gameObject);
    }

    public void ChangePoolPosition(int oldIndex, int newIndex)
    {
        // Destroys the pool at oldIndex and moves newIndex's reference there. Both slots then
        // point to one pool; for example, ChangePoolPosition(1, 3) leaves slots 1 and 3 sharing a
        // pool.
        DestroyPool(oldIndex);
        activePools[oldIndex] = activePools[newIndex];

    }
}
