using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PoolObject
{
	public GameObject prefab;         	// prefab associado ao item
	public string poolObjectName;     //nome para ajudar a organizar
	public int poolStep; 			   //qtd de objetos para colocar no pool caso ele não tenha mais itens
	public int poolStartSize;		   //qtd de objetos a ser colocada no script inteiro

}

// Classe que armazena os game objects necessários para usar no pool
internal class PoolItem
{
    public GameObject[] activeObjects;         //objetos que estão em uso na cena por enquanto
    public GameObject[] inactiveObjects;       //objetos que podem ser usados quando necessarios

    //construtor
    public PoolItem(int pSize)
    {
        //inicia como zero os objetos ativos
        activeObjects = new GameObject[0];

		//inicia com o tamanho que foi informado no poolsize os objetos inativos
		inactiveObjects = new GameObject[pSize];

    }
}



/// <summary>
/// Keeps one pool per objectList entry. Every spawn and every recycle copies the active and
/// inactive arrays, so each call costs time in proportion to the pool size.
/// </summary>
public class ObjectPoolManager : MonoBehaviour
{
    //-------------------------------------VARIAVEIS-------------------------------//

	//array que informa o item e o tamanho do pool que ele dever ter
	[HideInInspector]
	public PoolObject[] objectList;

    //dicionario que guarda todas as informações do pool
    private Dictionary<int, PoolItem> pool;

    /// <summary>
    /// When false, the manager is kept across scene loads through DontDestroyOnLoad.
    /// </summary>
    public bool destroyOnLoad;

    //-------------------------------------FUNÇÕES-------------------------------//

	private void Awake()
	{
		//desabilita o update para não dar problema em deixar o pool desativado
		this.enabled = false;

        if (!destroyOnLoad)
        {
            DontDestroyOnLoad(this);
        }
		//Cria o pool
		CreatePool();
	}

	//cria o pool
	public void CreatePool()
	{
        // inicia o dicionario
		pool = new Dictionary<int, PoolItem>();

        PoolItem item; //objeto para guardar os itens do pool
		GameObject[] _temp;
		PoolObject _po;

        //iniciar e colocar o tamanho padrao para cada item que vem do array objectList
        for (int i = 0; i < objectList.Length; i++)
        {
			//get dos dados do array
			_po=objectList[i];

            //cria o item do monster com o pool inicial
            item = new PoolItem(_po.poolStartSize);

            //coloca no temp game objects para pegar apenas as inativas
            _temp = item.inactiveObjects;

            //coloca os gamesobjects no temp
            for (int j = 0; j < _temp.Length; j++)
            {
				//nome da particula / cria as particulas inativas de acordo com o tamanho do array

				_temp[j] = Instantiate(_po.prefab, Vector3.zero, Quaternion.identity);

                //tira do array de visiblidade
                _temp[j].SetActive(false);

                //set o parente
                _temp[j].transform.parent = transform;

            }

			//adiciona o item ao lidicionario
			//255 posições json entao convertendo o nome para nuúmero

			PrefabsEnum item_name = (PrefabsEnum)System.Enum.Parse(typeof(PrefabsEnum), _po.poolObjectName);
			// The key is the enum's hash code, the same key Instantiate and RecicleObject compute.
			// Enum.Parse throws when poolObjectName is not exactly a PrefabsEnum member name, and
			// Add throws on a second entry with the same name.
			pool.Add(item_name.GetHashCode(), item);
        }
    }

	//se não passa a posição e nem rotacao, posição é setada na 000 e sem rotação
	public Object Instantiate(PrefabsEnum _prefab, System.Type _type)
	{
		return Instantiate(_prefab,Vector3.zero, Quaternion.identity, _type);
	}

	/*
	 * Spawna um objeto pelo pool
	 / string _prefabName - prefab que esta no pool /
 	 / Vector3 _position - Posição do objeto /
	 / Quaternion _rotation - Rotação do objeto /
	 / System.Type _type - Script da classe que esta atrelada no objeto /
	 / return - que retorna o Object spawnado
	 */
	public Object Instantiate(PrefabsEnum _prefab, Vector3 _position, Quaternion _rotation, System.Type _type)
	{
		PoolItem _poolItem;

		//encontra o item pelo string name
		pool.TryGetValue(_prefab.GetHashCode(),out _poolItem);
		// An unregistered prefab only logs a warning and returns null.
		if(_poolItem == null)
		{
			Debug.LogWarning("Instantiate :: No Object Found!!! :: " + _prefab.ToString());
			return null;
		}
			
		//se não tiver mais objetos disponiveis carrega mais
		if(_poolItem.inactiveObjects.Length == 0)
		{
			// ExpandPool refills the empty inactive array with poolStep new objects. It finds them
			// by matching the enum name against objectList.
			ExpandPool(_poolItem, _prefab);
            Debug.Log("~EXPAND POOL~");
		}

		//aqui sai do arrai deles e adiciona no array de ativos
		GameObject _go = _poolItem.inactiveObjects[0];

		//logica para remover do array inativo
		int i;
		// Takes the first inactive object and shifts the rest down one slot. For example, 5
		// inactive objects become a new array of 4 holding old slots 1 to 4.
		GameObject[] _temp = new GameObject[_poolItem.inactiveObjects.Length-1];
		int _l = _temp.Length;

		for(i=0;i<_l;i++)
		{
			_temp[i] = _poolItem.inactiveObjects[i+1];
		}

		_poolItem.inactiveObjects = _temp;

		//inativos esta pronto
		//logica para adicionar nos ativos

		_temp = new GameObject[_poolItem.activeObjects.Length+1];
		// Appends the spawned object at the end, so active objects stay in spawn order.
		_l = _poolItem.activeObjects.Length;

		for(i=0;i<_l;i++)
		{
			_temp[i] = _poolItem.activeObjects[i];
		}

		_temp[_temp.Length-1] = _go;
		_poolItem.activeObjects = _temp;

		//seta o objeto na devida posição
		_go.transform.parent = null;
		_go.SetActive(true);
		_go.transform.position = _position;
		_go.transform.rotation = _rotation;

		// Returns the requested component, or null when the object has no component of that type.
		return _go.GetComponent(_type);
	}

	/*
	 * Recicla o objeto
	 / string _object - nome do objeto Enumerator / PrefabEnum
 	 / GameObject _instance - instancia do objeto para recyclar /
	 */

	public void RecicleObject(PrefabsEnum _prefab, GameObject _instance)
	{
		PoolItem _poolItem;
		pool.TryGetValue(_prefab.GetHashCode(),out _poolItem);

		// _arrayCount is the active length and _arrayCountActive is the inactive length. Both are
		// read before either array is replaced.
		int _arrayCount = _poolItem.activeObjects.Length;
        int _arrayCountActive = _poolItem.inactiveObjects.Length;

		//localiza o objeto no array
		int i;

		for (i = 0; i < _arrayCount; i++)
		{
			// The Unity bool check on _go skips entries whose object has been destroyed.
			GameObject _go = _poolItem.activeObjects[i];

			//verifica se achou o objeto do array
			if (_go && _go == _instance)
			{
				//set no parente de sempre
				_go.transform.parent = transform;
				_go.SetActive(false);

				//remove do array de somente ativos
				int z=0;
				// Rebuilds the active array without slot i and keeps the order. For example,
				// [a,b,c] with i=1 becomes [a,c].
				GameObject[] _temp = new GameObject[_poolItem.activeObjects.Length - 1];

				for(int j = 0; j < _arrayCount; j++)
				{
					if(i != j)
					{
						_temp[z] = _poolItem.activeObjects[j];
						z++;
					}
				}

                //actualiza no array
                _poolItem.activeObjects = _temp;

				//coloca no array dos inativos a nova instancia
				_temp = new GameObject[_poolItem.inactiveObjects.Length + 1];

                // The recycled instance goes to the end, and Instantiate takes from the front, so
                // recycled objects are reused last.
                _temp[_poolItem.inactiveObjects.Length] = _instance;

				//copia tudo que estava no temp para o array de ativos

				for (int j = 0; j < _arrayCountActive; j++)
				{
					_temp[j] = _poolItem.inactiveObjects[j];
				}

				_poolItem.inactiveObjects = _temp;

				return;

			}

		}

		// Reached only when the instance is not in the active list. Nothing changes, and the
		// object stays active.
		Debug.LogWarning("RecicleObject :: No Object Found!!! :: " + _prefab.ToString() + " :: " + _instance);
	}

    /*
	 * Expande o pool caso tenha acabado o numero de objeto, tem que estipular pelo jogo o numero de objetos que estarao na tela para não acontecer frequentemente
 	 / PoolItem _poolItem - qual item vai expandir /
	 / string _prefab - nome do prefab que sera expandido / enumaritor
	 */

	private void ExpandPool(PoolItem _poolItem, PrefabsEnum _prefab)
	{
        //cria um novo pool
        GameObject[] _temp;
		PoolObject _po=null;

		//pega o tamanho que é necessario aumentar no prefab
		int i;
		bool _found=false;
		//loop para buscar o tamanho necessario
		int _l = objectList.Length;
		// Linear search that compares poolObjectName with the enum's name, the same string
		// CreatePool parsed.
		for(i=0; i< _l;i++)
		{
			_po = objectList[i];

			if(_po.poolObjectName == _prefab.ToString())
			{
				_found=true;
				break;
			}
		}

		//só faz se encontrou o game object dentro do array
		if(_found==true)
		{
			//create an array based on the ObjectPoolerItem Step var
			_temp = new GameObject[_po.poolStep];
			_l =_temp.Length;
			//fill that array with a bunch more instances
			for(i=0;i<_l;i++)
			{
				// Unlike CreatePool, these objects are not parented under the manager until they
				// are first recycled.
				_temp[i] = Instantiate(_po.prefab, Vector3.zero, Quaternion.identity);
				_temp[i].SetActive(false);
			}

			//set the inactive object variable 
			_poolItem.inactiveObjects = _temp;

            print("Expanding pool... Inactive Objects: " + _poolItem.inactiveObjects.Length);
		}
        else
        {
            Debug.LogWarning("ExpandPool :: Nao achou o item no pool!!!!");
        }
	}
}
