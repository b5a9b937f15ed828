using System;

namespace RalbeZo.Net.Mail
{
    /// <summary>
    /// Used for handling dynamic length byte arrays in memory.
    /// </summary>
    internal sealed class ByteBuilder
    {
        private int length;
        private byte[] array = null;

        /// <summary>
        /// Contructs an empty instance to create a dynamic array.  The initial capacity of the array is 1024 bytes.
        /// </summary>
        public ByteBuilder() : this(1024)
        {            
        } // ByteBuilder

        /// <summary>
        /// Contructs an empty instance to create a dynamic array.
        /// The initial capacity of the array is specified as a parameter.
        /// </summary>
        /// <param name="capacity">Initial capacity of the byte array.</param>
        public ByteBuilder(int capacity)
        {            
            this.length = 0;
            this.array = new byte[capacity];
        } // ByteBuilder
        
        /// <summary>
        /// Adds an array of bytes at the specified position of the array.
        /// </summary>
        /// <param name="index">Index in the byte array to be added from.</param>
        /// <param name="data">Data to be added at the specified index of byte array.</param>
        internal void Insert(int index, byte[] data)
        {
            int dataLength = this.array.Length;
            byte[] buffer = new byte[dataLength + data.Length];

            // copy the first part of the data
            if(index > 0)
                Array.Copy(this.array, 0, buffer, 0, index);

            Array.Copy(data, 0, buffer, index, data.Length);

            // copy the rest of the data
            if(index < this.length)
            {
                Array.Copy(this.array, index, buffer, data.Length + index, this.array.Length - index);
            }

            // last changes on array and length properties
            this.array   = buffer;
            this.length += data.Length;
        } // Insert
                
        /// <summary>
        /// Gets the byte at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.IndexerName("ByteArrayItem")]
        internal byte this[int index]
        {
            get
            {
                return this.array[index];
            } // get
        }

        /// <summary>
        /// Removes the specified number of bytes from the beginning of the array.
        /// </summary>
        /// <param name="count"></param>
        internal void Truncate(int count)
        {
            byte[] buffer = new byte[this.array.Length]; 
            Array.Copy(this.array, count, buffer, 0, this.length - count);

            this.length = this.length - count;
            this.array = buffer; 
        } // Truncate

        /// <summary>
        /// Gets the length of the data in byte array.
        /// </summary>
        internal int Length
        {
            get { return this.length; }
        }

        /// <summary>
        /// Looks for the pattern and, if it is there, returns its starting location.
        /// Otherwise, returns -1.
        /// </summary>
        /// <param name="pattern">Bytes being searched in this byte array.</param>
        /// <param name="startPos">Start offset of this array to start with.</param>
        /// <returns>Index of the pattern. If pattern is not found -1, returned.</returns>
        internal int FindString(string pattern, int startPos)
        {
            int[] W = new int[256];
            for(int k = 0;  k < 256;  k++)  
                W[k] = pattern.Length;

            for(int i = 0; i < pattern.Length - 1; i++)
                W[( int) pattern[i]] = pattern.Length - i - 1;

            int shift = 0;
            int position = startPos + pattern.Length - 1;
            for(int k = 0; k < pattern.Length; k++)
            {
                if(position - k >= this.Length)
                    return -1;

                int current = this.array[position - k];
                if(current != pattern[pattern.Length - 1 - k])
                {
                    shift = W[current] - k;
                    if(shift <= 0)
                        shift = 1;

                    position += shift;

                    // restart the comparison at the last char of the pattern
                    k = -1;
                }
            }

            return position - pattern.Length + 1;
        }

        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="stream"></param>
        internal void WriteTo(System.IO.Stream stream)
        {
            stream.Write(this.array, 0, this.length);
        }

        /// <summary>
        /// Writes a part of the data to the stream.
        /// </summary>
        /// <param name="stream"></param>
        internal void WriteTo(System.IO.Stream stream, int offset, int count)
        {
            stream.Write(this.array, offset, count);
        }

        /// <summary>
        /// Sets the length of the data.
        /// </summary>
        /// <param name="length"></param>
        internal void SetCount(int length)
        {
            this.length = length; 
        }

        /// <summary>
        /// Inserts a byte at the specified position.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        internal void Insert(int a, byte b)
        {
            int i = a;
            byte[] buffer = new byte[] { b };
            this.Insert(i, buffer);
        }
        
        /// <summary>
        /// Inserts the bytes of a text at the specified position.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        internal void Insert(int index, string text)
        {
            this.Insert(index, Encodings.GetBytes(text));
        }
        
		internal void Add(byte b)
		{
            this.EnsureCapacity(1); // increase array capacity if its less than adding element
            
            this.array[this.length++] = b;
		}

        internal void Add(string s)
        {
            Add(Encodings.GetBytes(s));
        }

		internal void Add(byte[] b)
		{
			if(b!=null)
			{
				EnsureCapacity(b.Length);                
				System.Array.Copy((System.Array) b, 0, (System.Array) array, this.length, b.Length);
				this.length += b.Length;
			}
		}

		/// <summary>
		/// Check the size of the buffer to determine if it should be increased	
		/// </summary>
		/// <param name="requestedIncrease">The amount of data to be added to the buffer</param>
		private void EnsureCapacity(int requestedIncrease)
		{			
			int currentCapacity = this.array.Length;            

			if(currentCapacity < requestedIncrease + this.length)
			{
                int doubledCapacity = this.array.Length * 2;
                int requiredCapacity = this.length + 8 * requestedIncrease;
                byte[] buffer = new byte[doubledCapacity > requiredCapacity ? doubledCapacity : requiredCapacity];
				System.Array.Copy((System.Array) this.array, 0, (System.Array) buffer, 0, this.array.Length);
				this.array = buffer;
			}		
		}
    } // ByteBuilder
}
