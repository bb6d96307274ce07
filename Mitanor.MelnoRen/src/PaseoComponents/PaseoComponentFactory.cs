/*
 * Holds one reflected component type from a loaded assembly and creates its instances, caching
 * them per scenario and treatment pair. AssemblyManager fills the properties through the
 * parameterless constructor; the two-argument constructor instead asks the component for its ID
 * through GetID. Synchronized methods lock on the factory, so cache reads, inserts and removals on
 * one factory do not interleave.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Runtime.CompilerServices;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoComponents
{
	public class PaseoComponentFactory
	{
		private Guid componentID;
		private Assembly assembly;
		private System.Type componentType;
		private Technology techno;

		/// <summary>
		/// Keys are "scenario|treatment" strings built from the two Guids; only calls with both IDs
		/// non-empty read or fill it.
		/// </summary>
		protected Hashtable instances;
		protected LogManager logMgr;

		public Assembly LoadedAssembly
		{
			get { return assembly; }
			set { assembly = value; }
		}
		public Guid ComponentID
		{
			get { return this.componentID; }
			set { this.componentID = value; }
		}
		public System.Type ComponentType
		{
			get { return this.componentType; }
			set { this.componentType = value; }
		}
		public Technology Technology
		{
			get { return this.techno; }
			set { this.techno = value; }
		}

		public PaseoComponentFactory()
		{
			techno = Technology.DotNet;
			this.instances = new Hashtable();
			this.logMgr = LogManager.GetInstance();
		}

		public PaseoComponentFactory(Assembly dll, Type dllType)
			: this()
		{
			assembly = dll;
			componentType = dllType;

			componentID = this.GetID();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool ContainsInstance(Guid scenarioID, Guid treatmentID)
		{
			string key = string.Format("{0}|{1}", scenarioID, treatmentID);
			if(instances.ContainsKey(key))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public object GetInstance(Guid scenarioID, Guid treatmentID)
		{
			// Thrown when the factory never received an assembly and a type.
			if(assembly == null || componentType == null)
				throw new NullObjectException(@"Wrapper.GetInstance()");

			if (componentType.IsAbstract)
				return null;

			// With either ID empty, a fresh object is built each call; construction errors are
			// only written to the console and null is returned.
			if(scenarioID == Guid.Empty || treatmentID == Guid.Empty)
			{
				object dllInstance = null;

				try
				{
					dllInstance = assembly.CreateInstance(componentType.FullName);
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.Message);
				}

				return dllInstance;
			}
			else
			{
				string key = string.Format(@"{0}|{1}", scenarioID, treatmentID);
				if(!instances.ContainsKey(key))
				{
					// Created once per key with a case-insensitive name lookup and public instance
					// constructors; here construction errors propagate and nothing is cached.
					object dllInstance = assembly.CreateInstance(componentType.FullName, 
						true, (BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance),
						null, null, null, null);
					instances.Add(key, dllInstance);
				}
				return instances[key];
			}
		}

		public object GetInstance()
		{
			return GetInstance(Guid.Empty, Guid.Empty);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ReleaseInstance(Guid scenarioID, Guid treatmentID)
		{
			// Only drops the cache entry; the object is not disposed, and unknown keys are
			// ignored.
			string key = string.Format(@"{0}|{1}", scenarioID.ToString(), treatmentID.ToString());
			if(instances.ContainsKey(key))
			{
				instances.Remove(key);
			}
		}

		public override string ToString()
		{
			if(componentType != null)
			{
				return componentType.ToString();
			}
			return base.ToString ();
		}

		/// <summary>
		/// Builds a throwaway uncached instance and calls its public GetID by reflection; only
		/// TargetInvocationException, raised when GetID itself throws, is logged and turned into an
		/// empty ID, while other failures propagate.
		/// </summary>
		public virtual Guid GetID()
		{
			try
			{
				if (componentType.IsAbstract)
					return Guid.Empty;
				else
					return (Guid)this.ComponentType.InvokeMember("GetID", (BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod), null, this.GetInstance(), null);
			}
			catch(System.Reflection.TargetInvocationException tie)
			{
				logMgr.WriteLine(tie, LogMedia.File);
				return Guid.Empty;
			}
		}
	}
}
