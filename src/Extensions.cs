/*
 * Copies an ArrayList into a typed List, casting each element to T; an element not of type T makes
 * the cast throw.
 */
using UnityEngine;

internal static class Extensions
{
	public static System.Collections.Generic.List<T> ToList<T>( this System.Collections.ArrayList arrayList )
	{
		System.Collections.Generic.List<T> targetList = new System.Collections.Generic.List<T>( arrayList.Count );
		
		foreach ( T item in arrayList )
		{
			targetList.Add( item );
		}
		
		return targetList;
	}
}
