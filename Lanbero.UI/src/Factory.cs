using Unity;

namespace Lanbero.UI
{
	public class Factory<I> : Helpers.IFactory<I>
	{
		readonly IUnityContainer unityContainer;

		public Factory(IUnityContainer unityContainer)
		{
			this.unityContainer = unityContainer;
		}

		public I Create()
		{
			return unityContainer.Resolve<I>();
		}
	}
}
