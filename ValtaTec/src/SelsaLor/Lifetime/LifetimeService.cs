using Unity;

namespace SelsaLor.Lifetime
{
    /// <summary>
    /// Holds the one container that the application registers its services in and resolves
    /// them from.
    /// </summary>
    public class LifetimeService
    {
        private LifetimeService()
        {
        }

        public static LifetimeService Instance { get; } = new LifetimeService();

        public IUnityContainer Container { get; } = new UnityContainer();
    }
}
