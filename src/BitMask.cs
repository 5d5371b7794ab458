using System;

/// <summary>
/// 领取标志: one flag a bit, bits 0 to the size it was made with (the callers count from 1). The
/// server sends a mask as an IntArray, low bits first: bit n is bit n%32 of value[n/32].
/// </summary>
public class BitMask
{
	readonly uint[] words_;
	readonly int bits_;

	public BitMask(int bits)
	{
		bits_ = bits;
		words_ = new uint[bits / 32 + 1];
	}

	/// <summary>
	/// 是否已设置 (false past the mask's size)
	/// </summary>
	public bool IsSet(int index)
	{
		return index >= 0 && index <= bits_ && (words_[index / 32] & (1u << (index % 32))) != 0;
	}

	public void Set(int index, bool value)
	{
		if (index < 0 || index > bits_)
			return;
		if (value)
			words_[index / 32] |= 1u << (index % 32);
		else
			words_[index / 32] &= ~(1u << (index % 32));
	}

	public void Reset()
	{
		Array.Clear(words_, 0, words_.Length);
	}

	/// <summary>
	/// 读取服务器的标志 (a Proto.IntArray): each bit set there is set here; the others stay as they are.
	/// </summary>
	public void Read(IntPtr intArray)
	{
		int count = Math.Min(Proto.IntArray.value_size(intArray), words_.Length);
		for (int i = 0; i < count; i++)
			words_[i] |= (uint)Proto.IntArray.get_value(intArray, i);
	}
}
