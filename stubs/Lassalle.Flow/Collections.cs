// Stand-in for Lassalle.Flow (the commercial AddFlow diagram control): the item and image collections.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Lassalle.Flow
{
    /// <summary>Images that nodes show through Node.ImageIndex.</summary>
    public class ImagesCollection : Collection<Image>
    {
    }

    /// <summary>The nodes or the links of one AddFlow. Adding puts the item on the flow,
    /// removing takes it off (a node takes its links with it); each change can be undone.</summary>
    public class ItemCollection<T> : Collection<T> where T : Item
    {
        private readonly AddFlow flow;

        internal ItemCollection(AddFlow flow)
        {
            this.flow = flow;
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (item.Flow != null)
                throw new InvalidOperationException("The item already belongs to a flow.");
            Link link = item as Link;
            if (link != null && (link.Org == null || link.Dst == null || link.Org.Flow != flow || link.Dst.Flow != flow))
                throw new InvalidOperationException("A link's Org and Dst must be nodes of this flow.");
            flow.BeginChange();
            base.InsertItem(index, item);
            item.Flow = flow;
            flow.EndChange();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            flow.BeginChange();
            Node node = item as Node;
            if (node != null)
            {
                foreach (Link link in node.Links)
                    flow.Links.Remove(link);
            }
            item.Selected = false;
            base.RemoveItem(index);
            item.Flow = null;
            flow.EndChange();
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            flow.BeginChange();
            while (Count > 0)
                RemoveItem(Count - 1);
            flow.EndChange();
        }

        /// <summary>Puts back a saved content without recording an undo step.</summary>
        internal void Restore(T[] items)
        {
            foreach (T item in Items)
                item.Flow = null;
            Items.Clear();
            foreach (T item in items)
            {
                Items.Add(item);
                item.Flow = flow;
            }
        }
    }
}
