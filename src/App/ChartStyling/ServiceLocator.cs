/*
 * Maps service names to provider types without regard to case, and creates and caches one instance
 * per name on first request. Register must run before Resolve for a name. Resolve then builds the
 * instance once and hands back the same object on later calls. GetService answers only for
 * ServiceLocator itself.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace App.ChartStyling {
	internal class ServiceLocator: IServiceProvider {
		private ResourceManager resourceManager;
		private IServiceContainer container;
		/// <summary>
		/// Case-insensitive keys, so "Axis" and "axis" name the same service.
		/// </summary>
		internal Hashtable registeredTypes = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());
		private Hashtable instances = new Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer());

		private ServiceLocator() {
		}
		
		public ServiceLocator(IServiceContainer container) {
			if (container == null) {
				throw new ArgumentNullException("container");
			}
			this.container = container;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object GetService(Type serviceType) {
			if (serviceType == typeof(ServiceLocator)) {
				return this;
			}
			// Any other requested type throws rather than returning null.
			throw new ArgumentException("The service requested from ChartServiceContainer is not one provided by the container: " + serviceType.ToString());
		}

		public void Register(string serviceName, Type providerType) {
			if (registeredTypes.Contains(serviceName)) {
				// Registering the same type again under a name does nothing, while a different
				// type throws.
				if ((Type)registeredTypes[serviceName] == providerType) {
					return;
				}
				throw new ArgumentException("Service \"" + serviceName + "\" is already registered. Cannot register the same service name with several service providers");
			}
			bool implementsInterface = false;
			// GetInterfaces also lists inherited interfaces, so a provider that gets
			// IRegisteredService from a base class passes.
			Type[] interfaces = providerType.GetInterfaces();
			foreach (Type type in interfaces) {
				if (type == typeof(IRegisteredService)) {
					implementsInterface = true;
					break;
				}
			}
			if (!implementsInterface) {
				throw new ArgumentException("Service provider type \"" + providerType.ToString() + "\" must implement service interface \"ChartService\"");
			}
			registeredTypes[serviceName] = providerType;
		}

		public IRegisteredService Resolve(string serviceName) {
			if (!registeredTypes.Contains(serviceName)) {
				throw new ArgumentException("The service requested is not providered by the container: \"" + serviceName + "\"");
			}
			if (!instances.Contains(serviceName)) {
				// The type is looked up by its name string in its own assembly and built with a
				// public parameterless constructor.
				instances[serviceName] = ((Type)registeredTypes[serviceName]).Assembly.CreateInstance(((Type)registeredTypes[serviceName]).ToString());
			}
			return (IRegisteredService)instances[serviceName];
		}

		public ResourceManager GetResourceManager() {
			// Created on the first call and reused after that.
			if (resourceManager == null) {
				resourceManager = new ResourceManager("DC01.ChartServiceContainer", Assembly.GetExecutingAssembly());
			}
			return resourceManager;
		}
	}
}
