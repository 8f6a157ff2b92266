// Stand-in for the MoreGamers ad/promotion SDK (MG.Utils, MG.Enums): it shows no ad and only says
// which banner was asked for.
namespace MG.Enums
{
	public enum BannerSize
	{
		Tiny,
	}
}

namespace MG.Utils
{
	public class Singleton<T> where T : class, new()
	{
		static T instance;

		public static T Instance => instance ?? (instance = new T());
	}

	public class MoreGamers
	{
		public void banner(MG.Enums.BannerSize size)
		{
			UnityEngine.Engine.Log("MoreGamers.banner " + size + ": ad stand-in, no ad is shown");
		}
	}
}
