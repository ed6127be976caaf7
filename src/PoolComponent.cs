using UnityEngine;

// CALLED BY PARTICLE SYSTEMS
public class PoolComponent : MonoBehaviour
{
//-------------------------------------------VARIAVEIS-------------------------------------------//

    //referencia do pool gerado para o prefab
    private ObjectPoolManager poolRef;
    private PrefabsEnum prefabEnumRef;

//-------------------------------------------FUNÇÕES---------------------------------------------//



//---------------------------------------------------------------------------------------------//


    //Recicla o game object, faz ele voltar para o pool original
    public void SetRecycle(ObjectPoolManager _poolRef, PrefabsEnum _prefabEnumRef, float _recycleTime)
    {

        poolRef = _poolRef;
        prefabEnumRef = _prefabEnumRef;

        // Invoked by name after _recycleTime seconds. A second call before the first one fires
        // schedules another recycle, and both use the latest pool and enum.
        Invoke("RecycleComponent", _recycleTime);
    }

    //chama o recycle do pool
    private void RecycleComponent()
    {
        poolRef.RecicleObject(prefabEnumRef, this.gameObject);
    }


}
