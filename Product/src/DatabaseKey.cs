/*
 * Keys are 64-bit integers made from the raw bits of an OLE Automation date double, plus a random
 * offset under one second, so keys made in the same second will probably differ. Generate stamps
 * the local time, and the object constructor reinterprets a database double the same way. Equality
 * and hashing use only Value.
 */
using System;
using System.Runtime.InteropServices;
using WinApi;

namespace Product {
	public struct DatabaseKey :
		IEquatable<DatabaseKey>
	{
		static Random m_randomNumberGenerator = new Random();

		/// <summary>
		/// Both fields share the same eight bytes, so writing m_double and reading m_long yields
		/// the IEEE 754 bit pattern, not a numeric conversion; 1.0 reads as 0x3FF0000000000000.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct KeyUnion {
			[FieldOffset(0)]
			public double m_double;
			[FieldOffset(0)]
			public long m_long;

			/// <summary>
			/// Do not use directly! Use DatabaseKey.DoubleToLong
			/// </summary>
			/// <param name="d">key double from database</param>
			public KeyUnion(double d) {
				// A struct constructor must assign every field, so m_long gets a value before
				// m_double overwrites the same bytes.
				m_long = 0;
				m_double = d;
			}
		}

		public static long DoubleToLong(double d) {
			KeyUnion ku = new KeyUnion(d);
			return ku.m_long;
		}

		public static DatabaseKey Generate() {
			return FromDateTime(SystemTime.GetLocalTime());
		}
		public static DatabaseKey FromDateTime(DateTime dateTime) {
			double dt = dateTime.ToOADate();
			// NextDouble is in [0,1), and dividing by 86400 seconds per day turns it into under
			// one second expressed in OA-date days.
			double rand = m_randomNumberGenerator.NextDouble() / (24 * 60 * 60);
			return new DatabaseKey(DoubleToLong(dt + rand));
		}
		/// <summary>
		/// Zero is also what a double 0.0 becomes, so a zero double from the database reads as
		/// Empty.
		/// </summary>
		public static DatabaseKey Empty { get { return new DatabaseKey(0); } }
		public bool IsEmpty { get { return Value == 0; } }
		public long Value;
		public DatabaseKey(long value) { Value = value; }
		public DatabaseKey(object obj) {
			if (obj is long)
				Value = (long)obj;
			else if (obj is double)
				Value = DoubleToLong((double)obj);
			else
				throw new InvalidCastException("Cannot convert value to a DatabaseKey");
		}

		public static bool operator ==(DatabaseKey key1, DatabaseKey key2) {
			return (key1.Value == key2.Value);
		}
		public static bool operator !=(DatabaseKey key1, DatabaseKey key2) {
			return (key1.Value != key2.Value);
		}
		public override bool Equals(object obj) {
			if (obj is DatabaseKey) {
				return this.Value == ((DatabaseKey)obj).Value;
			}
			else if (obj is long) {
				return this.Value == (long)obj;
			}
			else {
				// A double or any other type ends up in ValueType.Equals, which is false when the
				// types differ, so wrap a database double with the object constructor first.
				return base.Equals(obj);
			}
		}
		public bool Equals(DatabaseKey other) {
			return this.Value == other.Value;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		public override string ToString() { return Value.ToString(); }
	}
}
