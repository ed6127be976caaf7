/*
 * Keeps an editable list of mesh filters and copies it to proxysMeshs on Awake. Later list edits
 * do not change that copied array.
 */
using System.Collections.Generic;
using UnityEngine;

public class DecalMeshBuffer : MonoBehaviour {

	public List<MeshFilter> proxysMeshs_list = new List<MeshFilter>();
	public MeshFilter[] proxysMeshs = new MeshFilter[]{};
	
	void Awake () {
		proxysMeshs = proxysMeshs_list.ToArray();
	}
	
	public void RemoveMeshFilter(int _indice)	{
		proxysMeshs_list.RemoveAt(_indice);
	}
	
	public void AddMeshFilter() {
		proxysMeshs_list.Add(null);
	}
}
