// Stand-in for Unity's Renderer: keeps enabled, sorting order and its materials; reading material(s) first
// gives the renderer its own copies, as Unity does, while sharedMaterial(s) are the assets themselves.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		readonly List<Material> ownCopies = new List<Material>();

		public bool enabled = true;
		public int sortingOrder;

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { SetSlot0(value); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
		}

		public Material material
		{
			get { return m_Materials.Length > 0 ? Own(0) : null; }
			set { SetSlot0(value); }
		}

		public Material[] materials
		{
			get
			{
				for (int i = 0; i < m_Materials.Length; i++) Own(i);
				return (Material[])m_Materials.Clone();
			}
			set { sharedMaterials = value; }
		}

		// Nothing is drawn, so a property block changes nothing here.
		public void SetPropertyBlock(MaterialPropertyBlock properties) { }

		void SetSlot0(Material value)
		{
			if (m_Materials.Length == 0) m_Materials = new Material[1];
			m_Materials[0] = value;
		}

		Material Own(int i)
		{
			var m = m_Materials[i];
			if (m != null && !ownCopies.Contains(m))
			{
				m = m.CloneForRenderer();
				ownCopies.Add(m);
				m_Materials[i] = m;
			}
			return m;
		}
	}
}
