/*
 * Holds a named group of XmlParameter objects, keyed by each parameter's Key, together with the
 * group's type and resource key. The indexer and AddParameter both replace an entry when its key
 * already exists and add it otherwise, so each key holds at most one parameter.
 */
using System;
using System.Collections;

namespace Mitanor.MelnoRen.XML
{
    /// <summary>
    /// Class describing a Customize File Group,
    /// contaning many parameters
    /// used by the XmlObjectManager
    /// </summary>
	public class XmlGroup
	{
		private string id;
		private GroupType type;
		private string resourceKey;
		/// <summary>
		/// Created by the default constructor, which every constructor runs, so it is never null
		/// after construction.
		/// </summary>
		private Hashtable parameters;

        /// <summary>
        /// Accesses the IDictionary object. 
        /// Retrieves or sets the IDictionary value associated with the specified key.
        /// </summary>
        public XmlParameter this[string parameterKey]
		{
			// A missing key returns null instead of throwing, so callers must check the result.
			get
			{
                if (parameters.ContainsKey(parameterKey))
                    return (XmlParameter)parameters[parameterKey];
				return null;
			}
			set
			{
				// The entry is stored under parameterKey even when it differs from value.Key, so
				// the table key and the parameter's own Key can disagree.
				if (parameters.ContainsKey(parameterKey))
					parameters[parameterKey] = value;
				else
					parameters.Add(parameterKey, value);
			}
		}

        /// <summary>
        /// Unique Identifier of the group
        /// </summary>
		public string ID
		{
			get { return id; }
			set { id = value; }
		}
        /// <summary>
        /// Type of the group (connection, values, system, ...)
        /// </summary>
		public GroupType Type
		{
			get { return type; }
			set { type = value; }
		}
        /// <summary>
        /// Key of the resource (xml file) used by the Resource Manager Service
        /// </summary>
		public string ResourceKey
		{
			get { return resourceKey; }
			set { resourceKey = value; }
		}
        /// <summary>
        /// collecion of parameters (key value)
        /// </summary>
        public Hashtable Parameters
        {
            // Returns the live Hashtable, not a copy; changes made through it bypass the
            // replace-or-add logic.
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
		public XmlGroup()
		{
			parameters = new Hashtable();
		}

        /// <summary>
        /// Full constructor for a group parameters
        /// </summary>
        /// <param name="id">Unique Identifier</param>
        /// <param name="type">Type of the group</param>
        /// <param name="resourceKey">Key of the resource (xml file) used by the Resource Manager Service</param>
		public XmlGroup(string id, GroupType type, string resourceKey) : this()
		{
			// The chained this() has already created the parameter table before these fields are
			// set.
			this.id = id;
			this.type = type;
			this.resourceKey = resourceKey;
		}

        /// <summary>
        /// Replace or add an XmlParameter in the group parameters Hashtable
        /// </summary>
        /// <param name="parameter">Parameter to add</param>
		public void AddParameter(XmlParameter parameter)
		{
			// Uses the parameter's own Key. A null parameter throws NullReferenceException, and a
			// null Key makes Hashtable throw ArgumentNullException.
			if (parameters.ContainsKey(parameter.Key))
				parameters[parameter.Key] = parameter;
			else
				parameters.Add(parameter.Key, parameter);
		}
	}
}
