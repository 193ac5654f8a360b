// Replacement of the add-in SDK: the instance container the add-in's parts share, and the skeleton
// the host connects an add-in through.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using FenvoLin;

namespace ElectricalAddinSDK.General
{
    /// <summary>
    /// One instance a type, registered by the add-in and read anywhere in it.
    /// </summary>
    public static class AddinContainer
    {
        private static readonly ConcurrentDictionary<Type, object> instances = new ConcurrentDictionary<Type, object>();

        public static void RegisterInstance<T>(T instance)
        {
            instances[typeof(T)] = instance;
        }

        /// <summary>
        /// The registered instance; default when none is.
        /// </summary>
        public static T Get<T>()
        {
            return instances.TryGetValue(typeof(T), out object instance) ? (T)instance : default;
        }

        internal static void DisposeAll()
        {
            foreach (IDisposable instance in instances.Values.OfType<IDisposable>())
                instance.Dispose();
            instances.Clear();
        }
    }

    [Serializable]
    public abstract class AddinBasicSkeleton : ISerializable
    {
        private readonly string addinCode;

        protected AddinBasicSkeleton(string addinCode)
        {
            this.addinCode = addinCode;
        }

        protected AddinBasicSkeleton(SerializationInfo info, StreamingContext context)
        {
            addinCode = info.GetString(nameof(addinCode));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(addinCode), addinCode);
        }

        /// <summary>
        /// Loads the add-in's dependencies from the add-in's own folder, which the host does not search.
        /// </summary>
        protected void InitializeConfigAndCustomLoader()
        {
            string folder = Path.GetDirectoryName(GetType().Assembly.Location);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string file = Path.Combine(folder, new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        /// <summary>
        /// Called by the host with one of its interop factories: registers the host application, then
        /// lets the add-in configure its logger and register what it needs. False when any step fails.
        /// </summary>
        public virtual bool OnConnectToFenvoLin(object iInteropFactory)
        {
            EwErrorCode errorCode = EwErrorCode.EW_UNDEFINED_ERROR;
            EwApplicationX application = (iInteropFactory as EwInteropFactoryX)?.getEwApplication(addinCode, out errorCode);
            if (application == null || errorCode != EwErrorCode.EW_NO_ERROR) return false;
            AddinContainer.RegisterInstance(application);
            try
            {
                ConfigureLogger(application);
                return BeforeRegisterCommand() == EwErrorCode.EW_NO_ERROR;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Called by the host when it unloads the add-in: disposes what the container holds.
        /// </summary>
        public virtual bool disconnectFromFenvoLin()
        {
            AddinContainer.DisposeAll();
            return true;
        }

        protected virtual void ConfigureLogger(EwApplicationX ewApplicationX)
        {
        }

        protected virtual EwErrorCode BeforeRegisterCommand()
        {
            return EwErrorCode.EW_NO_ERROR;
        }
    }
}
