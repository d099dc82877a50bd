using System;

namespace Welririx.Core
{
    /// <summary>
    /// An object that lives only for a while: Expired is raised once the shortest lifetime asked has passed.
    /// </summary>
    public interface ILifetimeHandler
    {
        event EventHandler Expired;

        void SetLifetime(long timeout);
    }
}
