/*
 * Serializable holder for a single KagiType setting, which starts at KagiType.Default.
 */
using System;

namespace Drarevex {

	[Serializable]
	public class Kagi {

		KagiType _KagiType= KagiType.Default;

		public Kagi() 
		{	
		}
		public KagiType KagiType
		{
			get{return this._KagiType;}
			set{this._KagiType = value;}
		}
	}

}
