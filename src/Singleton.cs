using System;

namespace VELLANIX.STUDIO.WSA
{
    /// <summary>
    /// T must have a constructor that Activator can reach; T must derive from Singleton&lt;T&gt;
    /// for the OnCreateInstance call to work.
    /// </summary>
    public abstract class Singleton<T>
    {
        private static T instance = default(T);
        private static object sync = new object();

        public static T Instance
        {
            get
            {
                // The null check is repeated inside the lock so that threads racing here create
                // only one instance and run OnCreateInstance once.
                if (instance == null)
                {
                    lock (sync)
                    {
                        if (instance == null)
                        {
                            instance = Activator.CreateInstance<T>();

                            //Due the scope of OnCreateInstance, call it here.
                            (instance as Singleton<T>).OnCreateInstance();
                        }
                    }
                }

                return instance;
            }
        }
        protected Singleton()
        {

        }
        public static bool IsAlive
        {
            get
            {
                return instance != null;
            }
        }
        /// <summary>
        /// Runs after Instance creates the object.
        /// </summary>
        protected virtual void OnCreateInstance()
        {

        }
    }
}
