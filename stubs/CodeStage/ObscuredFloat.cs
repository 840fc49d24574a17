// Stand-in for the anti-cheat add-on's ObscuredFloat: the value's bits are held XOR-ed with a key of its own, not plainly.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredFloat
	{
		ObscuredInt _bits;

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat { _bits = BitConverter.SingleToInt32Bits(value) };
		}

		public static implicit operator float(ObscuredFloat value)
		{
			return BitConverter.Int32BitsToSingle(value._bits);
		}
	}
}
