// Stand-in for Malee's ReorderableArray: a plain list, which the start fills.
using System;
using System.Collections.Generic;

namespace Malee
{
	public class ReorderableArray<T> : List<T>
	{
		public int Length => this.Count;
	}

	public class ReorderableAttribute : Attribute
	{
	}
}
