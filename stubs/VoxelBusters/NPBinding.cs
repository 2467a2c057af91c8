// Stand-in for the native-plugin suite (VoxelBusters): the binding that hands out the billing and game-services features.
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public static class NPBinding
	{
		static Billing billing;
		static GameServices gameServices;

		static NPBinding()
		{
			EngineLoop.WorldReset += () =>
			{
				billing = null;
				gameServices = null;
			};
		}

		public static Billing Billing
		{
			get
			{
				if (billing == null)
				{
					billing = new Billing();
				}
				return billing;
			}
		}

		public static GameServices GameServices
		{
			get
			{
				if (gameServices == null)
				{
					gameServices = new GameServices();
				}
				return gameServices;
			}
		}
	}
}

// PopupSettings and MainMenuUITransitionController name NPBinding without importing
// VoxelBusters.NativePlugins, while GameController names it fully qualified: this global
// binding hands out the same features. (In a global-namespace file it is found before the
// imported one, so the two never clash.)
public static class NPBinding
{
	public static VoxelBusters.NativePlugins.Billing Billing
	{
		get { return VoxelBusters.NativePlugins.NPBinding.Billing; }
	}

	public static VoxelBusters.NativePlugins.GameServices GameServices
	{
		get { return VoxelBusters.NativePlugins.NPBinding.GameServices; }
	}
}
