/*
 * Copies arrays of structures into unmanaged COM task memory and back. The two writers allocate
 * one block whose size is the element size times the element count, and they place elements back
 * to back, with two-dimensional arrays in row-major order. The two readers walk the same layout,
 * copy each element out, release its unmanaged fields and then free the block. A block returned by
 * a writer belongs to the caller until it is passed to a matching reader.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
	/// <summary>
	/// Contains helper methods for marshaling.
	/// The private constructor ensures that this class cannot be instantiated.
	/// </summary>
	public sealed class MarshalingHelper
	{
		private MarshalingHelper()
		{
		}

		[SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
		public static IntPtr IntPtrFromStructArray<T>(T[] inputArray) where T : new()
		{
			int size = inputArray.Length;
			IntPtr result = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * size);
			for (int i = 0; i < size; i++)
			{
				// Element i starts i element sizes past the block start, so with an 8-byte T
				// element 3 goes at offset 24; false means the slot holds no earlier data to
				// release.
				Marshal.StructureToPtr(inputArray[i], (IntPtr)((result.ToInt64()) + (i * Marshal.SizeOf(inputArray[i]))), false);
			}
			return result;
		}

		[SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
		[SuppressMessage("Microsoft.Performance", "CA1814", Justification = "The array is never jagged, so it makes sense here.")]
		public static IntPtr IntPtrFromStructArray2Dim<T>(T[,] inputArray) where T : new()
		{
			int rows = inputArray.GetLength(0);

			int columns = inputArray.GetLength(1);

			IntPtr remainingData = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(T)) * rows * columns);
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					// The row-major slot index is i*columns+j, so in a 3-column array element
					// [1,2] goes to slot 5.
					Marshal.StructureToPtr(inputArray[i, j], (IntPtr)((remainingData.ToInt64()) + (((i * columns) + j) * Marshal.SizeOf(inputArray[i, j]))), false);
				}
			}
			return remainingData;
		}

		[SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
		public static T[] StructArrayFromIntPtr<T>(IntPtr outArray, int size) where T : new()
		{
			T[] managedArray = new T[size];
			// An empty request returns at once without reading or freeing outArray.
			if (size == 0)
			{
				return managedArray;
			}
			IntPtr ptrOffset = outArray;
			int sizeOfT = Marshal.SizeOf(managedArray[0]);
			for (int i = 0; i < size; i++)
			{
				IntPtr elementPtr = new IntPtr((i * sizeOfT) + ptrOffset.ToInt64());
				managedArray[i] = (T)Marshal.PtrToStructure(elementPtr, typeof(T));
				// The element's unmanaged fields are released only after the managed copy is made,
				// and the block itself is freed below, so outArray must not be used after this
				// call.
				Marshal.DestroyStructure(elementPtr, typeof(T));
			}
			Marshal.FreeCoTaskMem(outArray);
			return managedArray;
		}

		[SuppressMessage("Microsoft.Performance", "CA1814", Justification = "The array is never jagged, so it makes sense here.")]
		[SuppressMessage("Microsoft.Security", "CA2122", Justification = "Technically necessary.")]
		public static T[,] StructArray2DimFromIntPtr<T>(IntPtr outArray, int sizeOuter, int sizeInner) where T : new()
		{
			var managedArray = new T[sizeOuter, sizeInner];
			var ptrOffset = outArray; // We will need to offset our pointer as we keep iterating.
			for (var i = 0; i < sizeOuter; i++)
			{
				for (var j = 0; j < sizeInner; j++)
				{
					managedArray[i, j] = (T)Marshal.PtrToStructure(ptrOffset, typeof(T));
					Marshal.DestroyStructure(ptrOffset, typeof(T));
					var size = Marshal.SizeOf(managedArray[i, j]);
					// The pointer advances one element at a time, which visits the slots in the
					// same row-major order the 2D writer uses.
					ptrOffset = ptrOffset + size;
				}
			}
			Marshal.FreeCoTaskMem(outArray);
			return managedArray;
		}
	}
}
