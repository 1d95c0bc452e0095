/*
 * Seven sealed classes with identical code each hold a fixed 17-element double array behind a
 * 1-based internal indexer, so positions 1 to 17 map to slots 0 to 16. Clone copies all 17 values
 * into a new instance, and both enumerators hand out the array's own. The == and != operators
 * compare the two arrays element by element. The classes share no state, and the operators only
 * accept two vectors of the same class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PABCSystem;
using GraphABC;

namespace спутник_трётся_интересно
{
public sealed partial class NullBasedVector1: IEnumerable,IEnumerable<double>
{
	/// <summary>
	/// The constructor allocates 17 zeroed slots, the size that every loop and Array.Copy here
	/// assumes.
	/// </summary>
	internal double[] NullBasedArray;
	
	public NullBasedVector1() => NullBasedArray = new double[17];
	
	public NullBasedVector1 Clone()
	{
		var tmp1 = new NullBasedVector1();
		Array.Copy(NullBasedArray,tmp1.NullBasedArray,17);
		return tmp1;
	}
	
	/// <summary>
	/// IndexerName makes the indexer compile to a property named index instead of Item. Positions
	/// run from 1 to 17: v[1] reads slot 0 and v[17] reads slot 16, while v[0] or v[18] throws
	/// IndexOutOfRangeException.
	/// </summary>
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	/// <summary>
	/// Compares slot by slot and returns false at the first difference. Plain double comparison
	/// applies: 0.0 equals -0.0, but a NaN slot makes a vector unequal even to itself.
	/// </summary>
	public static bool operator ==(NullBasedVector1 a, NullBasedVector1 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	public static bool operator !=(NullBasedVector1 a, NullBasedVector1 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector2: IEnumerable,IEnumerable<double>
{
	internal double[] NullBasedArray;
	
	public NullBasedVector2() => NullBasedArray = new double[17];
	
	/// <summary>
	/// The new instance gets its own array, so changing the clone leaves this vector unchanged.
	/// </summary>
	public NullBasedVector2 Clone()
	{
		var tmp2 = new NullBasedVector2();
		Array.Copy(NullBasedArray,tmp2.NullBasedArray,17);
		return tmp2;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	public static bool operator ==(NullBasedVector2 a, NullBasedVector2 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	/// <summary>
	/// Returns true at the first differing slot, so it always gives the opposite of ==, NaN
	/// included.
	/// </summary>
	public static bool operator !=(NullBasedVector2 a, NullBasedVector2 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector3: IEnumerable,IEnumerable<double>
{
	internal double[] NullBasedArray;
	
	/// <summary>
	/// New vectors start with all 17 values at 0.0.
	/// </summary>
	public NullBasedVector3() => NullBasedArray = new double[17];
	
	public NullBasedVector3 Clone()
	{
		var tmp3 = new NullBasedVector3();
		Array.Copy(NullBasedArray,tmp3.NullBasedArray,17);
		return tmp3;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	/// <summary>
	/// Enumerates the raw array, so a foreach sees all 17 values in slot order, positions 1 through
	/// 17.
	/// </summary>
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	public static bool operator ==(NullBasedVector3 a, NullBasedVector3 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	public static bool operator !=(NullBasedVector3 a, NullBasedVector3 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector4: IEnumerable,IEnumerable<double>
{
	internal double[] NullBasedArray;
	
	public NullBasedVector4() => NullBasedArray = new double[17];
	
	public NullBasedVector4 Clone()
	{
		var tmp4 = new NullBasedVector4();
		Array.Copy(NullBasedArray,tmp4.NullBasedArray,17);
		return tmp4;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	/// <summary>
	/// Neither operand is checked for null; a null vector on either side throws
	/// NullReferenceException when its array is read.
	/// </summary>
	public static bool operator ==(NullBasedVector4 a, NullBasedVector4 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	public static bool operator !=(NullBasedVector4 a, NullBasedVector4 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector5: IEnumerable,IEnumerable<double>
{
	internal double[] NullBasedArray;
	
	public NullBasedVector5() => NullBasedArray = new double[17];
	
	public NullBasedVector5 Clone()
	{
		var tmp5 = new NullBasedVector5();
		Array.Copy(NullBasedArray,tmp5.NullBasedArray,17);
		return tmp5;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			// Position 5 reads slot 4; any position outside 1..17 fails at the array access.
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	/// <summary>
	/// The generic enumerator also comes from the array, so LINQ over the vector sees the same 17
	/// values.
	/// </summary>
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	public static bool operator ==(NullBasedVector5 a, NullBasedVector5 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	public static bool operator !=(NullBasedVector5 a, NullBasedVector5 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector6: IEnumerable,IEnumerable<double>
{
	internal double[] NullBasedArray;
	
	public NullBasedVector6() => NullBasedArray = new double[17];
	
	/// <summary>
	/// Array.Copy moves all 17 doubles into the fresh array that the constructor allocated.
	/// </summary>
	public NullBasedVector6 Clone()
	{
		var tmp6 = new NullBasedVector6();
		Array.Copy(NullBasedArray,tmp6.NullBasedArray,17);
		return tmp6;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	/// <summary>
	/// Two vectors that differ only at position 3 fail on i = 2, the third iteration.
	/// </summary>
	public static bool operator ==(NullBasedVector6 a, NullBasedVector6 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	public static bool operator !=(NullBasedVector6 a, NullBasedVector6 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
public sealed partial class NullBasedVector7: IEnumerable,IEnumerable<double>
{
	/// <summary>
	/// Clone and the operators use the zero-based array directly, while the indexer is the 1-based
	/// view of it.
	/// </summary>
	internal double[] NullBasedArray;
	
	public NullBasedVector7() => NullBasedArray = new double[17];
	
	public NullBasedVector7 Clone()
	{
		var tmp7 = new NullBasedVector7();
		Array.Copy(NullBasedArray,tmp7.NullBasedArray,17);
		return tmp7;
	}
	
	[IndexerName("index")]
	internal double this[int param]
	{
		get
		{
			return NullBasedArray[param - 1];
		}
		set
		{
			NullBasedArray[param - 1] = value;
		}
	}
	
	public IEnumerator GetEnumerator()
	{
		return ((IEnumerable)NullBasedArray).GetEnumerator();
		
	}
	
	/// <summary>
	/// Implemented explicitly, so a foreach directly on the vector uses the public non-generic
	/// enumerator and gets elements as object; through IEnumerable&lt;double&gt; they come out as
	/// double.
	/// </summary>
	IEnumerator<double> IEnumerable<double>.GetEnumerator()
	{
		return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
		
	}
	
	public static bool operator ==(NullBasedVector7 a, NullBasedVector7 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return false;
		return true;
		
	}
	
	/// <summary>
	/// This operator is defined alongside == because C# requires the two to be declared as a pair.
	/// </summary>
	public static bool operator !=(NullBasedVector7 a, NullBasedVector7 b)
	{
		for (int i = 0; i < 17; i++)
			if (a.NullBasedArray[i] != b.NullBasedArray[i])
				return true;
		return false;
		
	}
	
}
}
