using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Interface used during sprite collection building to ensure these classes get built properly.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <summary>
		/// True when this object depends on the given collection, so it is rebuilt with it.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		
		void ForceBuild();
	}
}
