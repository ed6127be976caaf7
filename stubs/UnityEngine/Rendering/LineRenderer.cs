// Stand-in for Unity's LineRenderer: a Renderer that keeps its colour gradient (handed out and taken in as copies, as Unity does).
namespace UnityEngine
{
	public class LineRenderer : Renderer
	{
		Gradient gradient = new Gradient();

		public Gradient colorGradient
		{
			get { return gradient.Copy(); }
			set { gradient = value != null ? value.Copy() : new Gradient(); }
		}
	}
}
