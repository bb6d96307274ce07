/*
 * Base list for the Paseo object collections. It wraps an ArrayList of untyped objects and raises
 * OnObjectAdded and OnObjectRemoved as items go in and out. Subclasses add typed indexers and must
 * supply ContainsKey and Clone. Add, AddRange, Merge, Insert and InsertRange each raise one added
 * event per item, and Clear, Remove and RemoveAt each raise one removed event per item.
 */
using System;
using System.Collections;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public abstract class PaseoObjectCollection : ICollection, IEnumerable, ICloneable
    {
        #region Events 

        public event ObjectAddedEventHandler OnObjectAdded;

        public event ObjectRemovedEventHandler OnObjectRemoved;

        #endregion

        #region Members

        /// <summary>
        /// Shared with subclasses, which index and enumerate it directly; writes that bypass the
        /// public methods raise no events.
        /// </summary>
        protected ArrayList objects;

        #endregion

        #region Constructeurs

        public PaseoObjectCollection()
        {
            objects = new ArrayList();
        }

        #endregion

        #region Methodes

        public virtual void Add(Object obj)
        {
            objects.Add(obj);
            
            if (OnObjectAdded != null)
            {
                OnObjectAdded(new Events.ObjectAddedEventArgs(obj));
            }
        }

        public virtual void AddRange(Object[] objectArray)
        {
            foreach (Object obj in objectArray)
            {
                objects.Add(obj);

                if (OnObjectAdded != null)
                {
                    OnObjectAdded(new Events.ObjectAddedEventArgs(obj));
                }
            }
        }

        /// <summary>
        /// Raises a removed event for every item while the items are still in the list, then
        /// empties it.
        /// </summary>
        public virtual void Clear()
        {
            foreach (Object obj in objects)
            {
                if (OnObjectRemoved != null)
                {
                    OnObjectRemoved(new Events.ObjectRemovedEventArgs(obj));
                }
            }

            objects.Clear();
        }

        /// <summary>
        /// ReleaseHooks runs first, so only the given pair of handlers stays subscribed and any
        /// earlier handlers are dropped.
        /// </summary>
        public virtual void HookObjectEvents(ObjectAddedEventHandler addObjectTarget, ObjectRemovedEventHandler removeObjectTarget)
        {
            ReleaseHooks();
            OnObjectAdded += addObjectTarget;
            OnObjectRemoved += removeObjectTarget;
        }

        public virtual void Merge(PaseoObjectCollection collection)
        {
            foreach (Object obj in collection)
            {
                objects.Add(obj);
                if (OnObjectAdded != null)
                {
                    OnObjectAdded(new Events.ObjectAddedEventArgs(obj));
                }
            }
        }

        public virtual void Insert(int index, Object obj)
        {
            objects.Insert(index, obj);

            if (OnObjectAdded != null)
            {
                OnObjectAdded(new Events.ObjectAddedEventArgs(obj));
            }
        }

        /// <summary>
        /// Raises every added event before inserting, so handlers run while the items are not yet
        /// in the list.
        /// </summary>
        public virtual void InsertRange(int index, Object[] objectArray)
        {
            foreach (Object obj in objectArray)
            {
                if (OnObjectAdded != null)
                {
                    OnObjectAdded(new Events.ObjectAddedEventArgs(obj));
                }
            }

            objects.InsertRange(index, objectArray);
        }

        /// <summary>
        /// The removed event is raised even when obj was not in the list, because ArrayList.Remove
        /// does nothing in that case.
        /// </summary>
        public virtual void Remove(Object obj)
        {
            objects.Remove(obj);

            if (OnObjectRemoved != null)
            {
                OnObjectRemoved(new Events.ObjectRemovedEventArgs(obj));
            }
        }

        /// <summary>
        /// Reads the item for the event before removing it. An out-of-range index throws at that
        /// read, and nothing is removed.
        /// </summary>
        public virtual void RemoveAt(int index)
        {
            if (OnObjectRemoved != null)
            {
                OnObjectRemoved(new Events.ObjectRemovedEventArgs(this.objects[index]));
            }

            objects.RemoveAt(index);
        }

        public virtual void ReleaseHooks()
        {
            OnObjectAdded = null;
            OnObjectRemoved = null;
        }

        public abstract bool ContainsKey(string keyToFind);

        public abstract bool ContainsKey(Guid keyToFind);

        #region Implements ICollection interface

        public bool IsSynchronized
        {
            get { return this.objects.IsSynchronized; }
        }

        public int Count
        {
            get { return this.objects.Count; }
        }

        public void CopyTo(Array array, int index)
        {
            this.objects.CopyTo(array, index);
        }

        /// <summary>
        /// Returns the collection itself as the lock object.
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        #endregion

        #region Implements IEnumerable interface

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
        
        #endregion

        #region Implements ICloneable interface

        public abstract object Clone();

        #endregion
        
        #endregion
    }
}
