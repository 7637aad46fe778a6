using System;

/// <summary>
/// Mersenne Twister (MT19937) random number generator. GameMng.Awake seeds it once with Init; it is used globally.
/// </summary>
public class MersenTwister
{
	const int N = 624;
	const int M = 397;
	const uint MATRIX_A = 0x9908b0df;
	const uint UPPER_MASK = 0x80000000;
	const uint LOWER_MASK = 0x7fffffff;

	static uint[] mt = new uint[N];
	static int mti = N + 1;

	public static void Init()
	{
		Init((uint)DateTime.Now.Ticks);
	}

	static void Init(uint seed)
	{
		mt[0] = seed;
		for (mti = 1; mti < N; mti++)
			mt[mti] = (uint)(1812433253 * (mt[mti - 1] ^ (mt[mti - 1] >> 30)) + mti);
	}

	static uint GenRand()
	{
		uint y;
		if (mti >= N)
		{
			// Called before Init: seeds with the default seed
			if (mti == N + 1)
				Init(5489);

			int kk;
			for (kk = 0; kk < N - M; kk++)
			{
				y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
				mt[kk] = mt[kk + M] ^ (y >> 1) ^ ((y & 1) * MATRIX_A);
			}
			for (; kk < N - 1; kk++)
			{
				y = (mt[kk] & UPPER_MASK) | (mt[kk + 1] & LOWER_MASK);
				mt[kk] = mt[kk + (M - N)] ^ (y >> 1) ^ ((y & 1) * MATRIX_A);
			}
			y = (mt[N - 1] & UPPER_MASK) | (mt[0] & LOWER_MASK);
			mt[N - 1] = mt[M - 1] ^ (y >> 1) ^ ((y & 1) * MATRIX_A);
			mti = 0;
		}

		y = mt[mti++];
		y ^= (y >> 11);
		y ^= (y << 7) & 0x9d2c5680;
		y ^= (y << 15) & 0xefc60000;
		y ^= (y >> 18);
		return y;
	}

	// From min up to but not including max (the same range as UnityEngine.Random.Range(int, int))
	public static int RandomRange(int min, int max)
	{
		if (max <= min)
			return min;
		return min + (int)(GenRand() % (uint)(max - min));
	}

	// From min up to and including max
	public static float RandomRange(float min, float max)
	{
		return min + (max - min) * (float)(GenRand() * (1.0 / 4294967295.0));
	}
}
