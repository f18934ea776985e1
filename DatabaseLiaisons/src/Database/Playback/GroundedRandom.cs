/*
 * Deterministic pseudo-random sequence: the seed fills a byte state that each Next replaces with
 * its SHA-1 hash, building the result from the first three hash bytes.
 */
using System.Security.Cryptography;
using Database.Elements;

namespace Database.Playback
{
    // pronounced "drandom", could be "the methodical random"
	class GroundedRandom
	{
        public GroundedRandom(uint[] seed)
        {
            m_state = new byte[seed.Length * 4];
            for (int i = 0; i < seed.Length; ++i)
            {
                uint f = seed[i];
                for (int j = 0; j < 3; ++j)
                    m_state[i*4+j] = (byte)(f >> j*8);
            }
        }
        public uint Next()
        {
            m_state = m_sha1.ComputeHash(m_state);
			uint f = 0;
			for (int j=0; j<3; ++j)
				f = (f << j*8) + m_state[j];
            return f;
        }
        /// <summary>
        /// Result lies in [min, max) and requires max greater than min.
        /// </summary>
        public uint Next(uint min, uint max)
        {
            ulong now = Next();
            return min + (uint)(now % (max - min));
        }
        byte[] m_state;
        SHA1 m_sha1 = new SHA1CryptoServiceProvider();


    }
}
