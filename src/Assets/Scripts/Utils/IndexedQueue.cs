/*
 * Circular-buffer FIFO queue that also allows reading by position from the head; the backing array
 * doubles when it is full.
 */
namespace Assets.Scripts.Utils
{
    public class IndexedQueue<T>
    {
        T[] array;
        int start;
        int len;

        public IndexedQueue(int initialBufferSize)
        {
            array = new T[initialBufferSize];
            start = 0;
            len = 0;
        }

        public void Enqueue(T t)
        {
            if (len == array.Length)
            {
                //Allocate new array
                T[] newArray = new T[array.Length * 2];
                for (int i = 0; i < len; i++)
                {
                    // Unwraps the ring into the front of the new array; len equals the old length
                    // here, so the modulo wraps correctly, e.g. start 2 of 4 copies slots 2, 3, 0,
                    // 1.
                    newArray[i] = array[(start + i) % len];
                }
                start = 0;
                array = newArray;
            }
            array[(start + len) % array.Length] = t;
            len++;
        }

        public T Dequeue()
        {
            T result = array[start];
            start = (start + 1) % array.Length;
            len--;
            return result;
        }

        public int Count { get { return len; } }

        public T this[int index]
        {
            get
            {
                // Index 0 is the oldest item; callers must keep index below Count.
                return array[(start + index) % array.Length];
            }
        }
    }
}
