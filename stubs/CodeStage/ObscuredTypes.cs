// Small working replacement of the anti-cheat toolkit's obscured types, written from the scripts'
// calls: each value is kept masked beside a plain copy, and a read that finds the two apart tells
// the cheating detector.
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		int mask, masked, copy;

		ObscuredInt(int value)
		{
			mask = System.Random.Shared.Next();
			masked = value ^ mask;
			copy = value;
		}

		int Read()
		{
			int value = masked ^ mask;
			if (value != copy)
				Detectors.ObscuredCheatingDetector.Detected();
			return value;
		}

		public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
		public static implicit operator int(ObscuredInt value) => value.Read();
		public static ObscuredInt operator ++(ObscuredInt value) => value.Read() + 1;
		public static ObscuredInt operator --(ObscuredInt value) => value.Read() - 1;
		public override string ToString() => Read().ToString();
	}

	public struct ObscuredFloat
	{
		ObscuredInt bits;

		public static implicit operator ObscuredFloat(float value) => new ObscuredFloat { bits = BitConverter.SingleToInt32Bits(value) };
		public static implicit operator float(ObscuredFloat value) => BitConverter.Int32BitsToSingle(value.bits);
		public override string ToString() => ((float)this).ToString();
	}

	public struct ObscuredBool
	{
		ObscuredInt bits;

		public static implicit operator ObscuredBool(bool value) => new ObscuredBool { bits = value ? 1 : 0 };
		public static implicit operator bool(ObscuredBool value) => value.bits != 0;
		public override string ToString() => ((bool)this).ToString();
	}

	/// <summary>Keeps ints in PlayerPrefs under a mask made from the key.</summary>
	public static class ObscuredPrefs
	{
		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value ^ Mask(key));
		}

		/// <summary>A key never set reads 0.</summary>
		public static int GetInt(string key)
		{
			int mask = Mask(key);
			return PlayerPrefs.GetInt(key, mask) ^ mask;
		}

		static int Mask(string key)
		{
			int mask = 0x5A17C3E9;
			foreach (char c in key)
				mask = mask * 31 + c;
			return mask;
		}
	}
}

namespace CodeStage.AntiCheat.Detectors
{
	public static class ObscuredCheatingDetector
	{
		static Action callback;

		public static void StartDetection(Action callback)
		{
			ObscuredCheatingDetector.callback = callback;
		}

		/// <summary>Runs the callback once, if detection was started.</summary>
		internal static void Detected()
		{
			var detected = callback;
			callback = null;
			detected?.Invoke();
		}
	}
}
