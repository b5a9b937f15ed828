using System;

namespace RalbeZo.Net.Mail
{
    /// <summary>
    /// Searches for binary bytes using the Boyer-Moore algorithm.
    /// </summary>
    internal sealed class BoyerMoore
    {
        private byte[] pattern;
        private int[] borderPosition;
        private int[] shift;

        /// <summary>
        /// Constructs an instance using the specified pattern bytes.
        /// </summary>
        /// <param name="pattern">Search patern.</param>        
        public BoyerMoore(byte[] pattern)
        {
            this.pattern        = pattern;
            this.borderPosition = new int[this.pattern.Length + 1];
            this.shift        = new int[256];
            
            PreCalculateBadSuffixes();
            PreCalculateGoodSuffixes();
        } // BoyerMoore
     
        /// <summary>
        /// Constructs an instance using the specified pattern.
        /// </summary>
        /// <param name="pattern">Search string.</param>        
        public BoyerMoore(string pattern) : this(ToPatternArray(pattern))
        {
        } // BoyerMoore

        /// <summary>
        /// Precalculate bad character shifts for simplified Boyer-Moore.
        /// </summary>
        public void PreCalculateBadSuffixes()
        {
            int i;
            
            // Initialize all occurrences of shift to -1
            for (i = 0; i < shift.Length; i++) 
                shift[i] = -1;

            // Store the last position of each byte in the pattern
            for (i = 0; i < this.pattern.Length; i++) 
                shift[(int) pattern[i]] = i;                        
        } // PreCalculateBadSuffixes

        /// <summary>
        /// Searches for occurences of the search pattern in the current instance.
        /// </summary>
        /// <param name="bytes">Data to be searched.</param>
        /// <returns>The index of the data in the byte array.</returns>
        public int Search(SeekableStream bytes)
        {
            return this.Search(bytes, 0, (int) bytes.Length);
        }

        /// <summary>
        /// Searches for occurences of the search pattern in the current instance.
        /// </summary>
        /// <param name="bytes">Data to be searched.</param>
        /// <param name="offset">The index to use as the starting point of the search (in bytes).</param>
        /// <returns>The index of the data in the data.</returns>
        public int Search(SeekableStream bytes, int offset)
        {
            return this.Search(bytes, offset, (int) bytes.Length);
        } // Search

        /// <summary>
        /// Searches for occurences of the search pattern in the current instance.
        /// </summary>
        /// <param name="bytes">Data to be searched.</param>
        /// <param name="offset">The index to use as the starting point of the search (in bytes).</param>
        /// <param name="length">The end of the searched range (in bytes).</param>
        /// <returns>The index of the data in the byte array.</returns>
        public int Search(SeekableStream bytes, int offset, int length)
        {
            if(this.pattern.Length < 1)
                return -1;

            if(bytes == null)
                return -1;

            int pi = offset; // current position in data
            int ti = 0; // current position in pattern

            while(pi <= length - this.pattern.Length) 
            { 
                // Iterate through pattern backwards until mismatch found.
                for(ti = this.pattern.Length - 1; ti >= 0 && pattern[ti] == bytes[pi + ti]; ti--)
                {
                } // for

                if(ti < 0) 
                {
                    // Pattern found, return offset in array.
                    return pi;
                } // if

                // No match at current pi, try skipping forward in array.
                pi = pi + Math.Max(this.borderPosition[ti + 1], ti - this.shift[bytes[pi + ti]]); 
            } // while
            
            // Pattern not found.            
            return -1;
        }        
        
        /// <summary>
        /// Precalculate matching good suffixes for full Boyer-Moore.        
        /// </summary>
        public void PreCalculateGoodSuffixes()
        {
            int i = this.pattern.Length;
            int j = i + 1;
            int[] array; 

            // Calculate the border positions of the pattern suffixes.
            array = new int[this.pattern.Length + 1];
            array[i] = j;
            while(i > 0) 
            {
                while(j <= this.pattern.Length && pattern[i - 1] != pattern[j - 1])
                {
                    if(this.borderPosition[j] == 0) 
                    {
                        this.borderPosition[j] = j - i;
                    } // if
                    
                    j = array[j];
                } // while
                --i;
                --j;
                array[i] = j;
            } // while    

            // Fill the remaining shifts with the widest border.
            j = array[0];
            for(i = 0; i <= this.pattern.Length; i++)
            {
                if(this.borderPosition[i] == 0)
                    this.borderPosition[i] = j;

                if(i == j)
                    j = array[j];
            }
        } // PreCalculateGoodSuffixes

        #region Static methods
        /// <summary>
        /// Takes a string value and converts each char to a byte.
        /// </summary>
        /// <param name="pattern">String to be converted.</param>
        /// <returns>Bytes of the string.</returns>
        public static byte[] ToPatternArray(string pattern)
        {
            if(pattern == null)
                return new byte[0];
            
            int length = pattern.Length;

            byte[] patBuf = new byte[length];
            for(int i = 0; i < pattern.Length; i++)
                patBuf[i] = (byte) pattern[i];

            return patBuf;            
        } // ToPatternArray
        #endregion
    } // BoyerMoore
}
