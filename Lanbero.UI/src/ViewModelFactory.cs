/*
 * Lets callers create view models through the Unity container without holding it themselves; the
 * two-type factory can also pass a model in as the constructor parameter named model, while the
 * one-type factory only resolves VM.
 */
using Lanbero.UI.Helpers;
using Unity;

namespace Lanbero.UI
{
    public class ViewModelFactory<M, VM>
        : IViewModelFactory<M, VM>
    {
        private readonly Unity.IUnityContainer unityContainer;

        public ViewModelFactory(Unity.IUnityContainer unityContainer)
        {
            this.unityContainer = unityContainer;
        }
        public VM Create()
        {
            return unityContainer.Resolve<VM>();
        }

        public VM Create(M model)
        {
            // The override matches by name, so it only takes effect if VM's constructor has a
            // parameter called model.
            return unityContainer.Resolve<VM>(new Unity.Resolution.ParameterOverride("model", model));
        }
    }

    public class ViewModelFactory<VM>
        : IViewModelFactory<VM>
    {
        private readonly Unity.IUnityContainer unityContainer;

        public ViewModelFactory(Unity.IUnityContainer unityContainer)
        {
            this.unityContainer = unityContainer;
        }
        public VM Create()
        {
            return unityContainer.Resolve<VM>();
        }
    }
}
