// Stand-in for NGUI's BetterList<T>: a growable array with a public size, Add, Pop and an indexer.
public class BetterList<T>
{
	public T[] buffer;
	public int size;

	public T this[int i]
	{
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	public void Add(T item)
	{
		if (buffer == null || size == buffer.Length)
		{
			T[] larger = new T[buffer == null ? 32 : buffer.Length * 2];
			if (buffer != null) buffer.CopyTo(larger, 0);
			buffer = larger;
		}
		buffer[size++] = item;
	}

	public T Pop()
	{
		if (size == 0) return default(T);
		T item = buffer[--size];
		buffer[size] = default(T);
		return item;
	}
}
