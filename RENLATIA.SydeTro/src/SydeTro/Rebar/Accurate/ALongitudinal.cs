/*
 * A longitudinal bar made of an ordered chain of APart pieces, appended in sequence. Head and Tail
 * give the first and last pieces. Both return null while the chain is empty instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Rebar.Accurate
{
	[Serializable]
	public class ALongitudinal : AccurateBase	{
		private List<APart> _partlist;

		public IEnumerable<APart> Parts
		{
			get { return _partlist; }
		}

		public int Count
		{
			get { return _partlist.Count; }
		}

		public APart Head
		{
			// With one part, Head and Tail return the same object.
			get { return _partlist.Count > 0 ? _partlist[0] : null; }
		}

		public APart Tail
		{
			get { return _partlist.Count > 0 ? _partlist[_partlist.Count - 1] : null; }
		}

		public void Add(APart part)
		{
			_partlist.Add(part);
		}

		public ALongitudinal()
		{
			_partlist = new List<APart>();
		}
	}
}
