/*
 * An ordered list of AccurateBase items tagged with a layer number that is fixed at construction.
 * Items can only be appended. They are read by index, by Count or by enumerating Rebars.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Rebar.Accurate
{
	[Serializable]
	public sealed class ALayer	{
		private int _layer;
		private List<AccurateBase> _partlist;

		public int Layer
		{
			get { return _layer; }
		}

		public IEnumerable<AccurateBase> Rebars
		{
			get { return _partlist; }
		}

		public int Count
		{
			get { return _partlist.Count; }
		}

		public AccurateBase this[int index]
		{
			// An index outside 0..Count-1 throws the List's ArgumentOutOfRangeException.
			get { return _partlist[index]; }
		}

		public ALayer(int layer)
		{
			_layer = layer;
			_partlist = new List<AccurateBase>();
		}

		public void Add(AccurateBase rebar)
		{
			_partlist.Add(rebar);
		}
	}
}
