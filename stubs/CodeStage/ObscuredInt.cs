// Stand-in for the anti-cheat add-on's ObscuredInt: the value is held XOR-ed with a key of its own, not plainly.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		static System.Random _keys = new System.Random();
		int _cryptoKey;
		int _hiddenValue;

		public static implicit operator ObscuredInt(int value)
		{
			var key = _keys.Next();
			return new ObscuredInt { _cryptoKey = key, _hiddenValue = value ^ key };
		}

		public static implicit operator int(ObscuredInt value)
		{
			return value._hiddenValue ^ value._cryptoKey;
		}
	}
}
