// Stand-in for the MersenneTwister library: MTRandom is the MT19937 generator (Matsumoto & Nishimura).
using System;

namespace MersenneTwister
{
    public partial class MTRandom
    {
        const int N = 624, M = 397;
        const uint MatrixA = 0x9908b0dfU, Upper = 0x80000000U, Lower = 0x7fffffffU;
        readonly uint[] mt = new uint[N];
        int mti;

        public MTRandom() : this(Environment.TickCount) { }

        public MTRandom(int seed)
        {
            mt[0] = (uint)seed;
            for (mti = 1; mti < N; mti++)
                mt[mti] = 1812433253U * (mt[mti - 1] ^ (mt[mti - 1] >> 30)) + (uint)mti;
        }

        uint NextUInt()
        {
            uint y;
            if (mti >= N)
            {
                int k;
                for (k = 0; k < N - M; k++)
                {
                    y = (mt[k] & Upper) | (mt[k + 1] & Lower);
                    mt[k] = mt[k + M] ^ (y >> 1) ^ ((y & 1U) * MatrixA);
                }
                for (; k < N - 1; k++)
                {
                    y = (mt[k] & Upper) | (mt[k + 1] & Lower);
                    mt[k] = mt[k + (M - N)] ^ (y >> 1) ^ ((y & 1U) * MatrixA);
                }
                y = (mt[N - 1] & Upper) | (mt[0] & Lower);
                mt[N - 1] = mt[M - 1] ^ (y >> 1) ^ ((y & 1U) * MatrixA);
                mti = 0;
            }
            y = mt[mti++];
            y ^= y >> 11;
            y ^= (y << 7) & 0x9d2c5680U;
            y ^= (y << 15) & 0xefc60000U;
            y ^= y >> 18;
            return y;
        }

        // [0, 1): the top 24 bits, so the float never rounds up to 1.
        public float NextFloat() => (NextUInt() >> 8) * (1f / 16777216f);
    }
}
