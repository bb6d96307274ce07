/*
 * Collection of debug messages in which each text is kept once and tagged with an icon for its
 * type from a 16x16, 32-bit image list built at construction. AddError, AddWarning, AddInformation
 * and AddDebug create a DebugItem and go through Add(DebugItem), which skips a message whose text
 * is already present and sets the item's image and index from the key "Debug.<type>". Succeeded is
 * true as long as no Error item is present.
 */
using System;

namespace Mitanor.Controls.Toolbox
{
	public class DebugResults : Mitanor.MelnoRen.PaseoObjects.PaseoObjectCollection
	{
		private System.Windows.Forms.ImageList debugImages;
		#region Constants
		/// <summary>
		/// These keys serve both as gallery names and as the "Debug.&lt;type&gt;" lookups built in
		/// Add, so they must match DebugItemType member names.
		/// </summary>
		private const string IMAGE_KEY_ERROR			= "Debug.Error";
		private const string IMAGE_KEY_INFORMATION		= "Debug.Information";
		private const string IMAGE_KEY_WARNING			= "Debug.Warning";
		private const string IMAGE_KEY_DEBUG			= "Debug.Debug";
		#endregion
		#region Properties
		public System.Windows.Forms.ImageList Images
		{
			get {return debugImages;}
			set {debugImages = value;}
		}
		public bool Succeeded
		{
			get 
			{
				return (GetDebugItemsByType(DebugItemType.Error).Count == 0);
			}
		}
		#endregion
		#region Constructors and destructors
		public DebugResults():base()
		{
			this.debugImages = DebugResults.GetImages();
		}
		#endregion
		#region Method
		public static System.Windows.Forms.ImageList GetImages()
		{
			System.Windows.Forms.ImageList images = new System.Windows.Forms.ImageList();
			images.ColorDepth	= System.Windows.Forms.ColorDepth.Depth32Bit;
			images.ImageSize	= new System.Drawing.Size(16, 16);
			images.Images.Add(DebugResults.IMAGE_KEY_ERROR, Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadImageFromGallery(DebugResults.IMAGE_KEY_ERROR));
			images.Images.Add(DebugResults.IMAGE_KEY_INFORMATION, Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadImageFromGallery(DebugResults.IMAGE_KEY_INFORMATION));
			images.Images.Add(DebugResults.IMAGE_KEY_WARNING, Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadImageFromGallery(DebugResults.IMAGE_KEY_WARNING));
			images.Images.Add(DebugResults.IMAGE_KEY_DEBUG, Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadImageFromGallery(DebugResults.IMAGE_KEY_DEBUG));
			return images;
		}
		/// <summary>
		/// Methode Add surchargée  pour ne rajouter que les messages non existants
		/// </summary>
		/// <param name="obj"></param>
		public void Add(object obj)
		{
			// DebugItems go through the duplicate check; any other object is appended to the
			// underlying list as is.
			if (obj is DebugItem)
				Add((DebugItem)obj);
			else
				base.objects.Add(obj);
		}
		/// <summary>
		/// Methode Add surchargée  pour ne rajouter que les messages non existants
		/// </summary>
		/// <param name="itm"></param>
		public void Add(DebugItem itm)
		{
			// The check compares text only, case-sensitively and regardless of type, so a warning
			// with the same text as an existing error is dropped. A type without a matching key
			// gets a null image and index -1.
			if(!ContainsMessage(itm.Text))
			{
				string imageKey				= string.Format("Debug.{0}", itm.Type.ToString());
				itm.Image					= this.debugImages.Images[imageKey];
				itm.ImageIndex				= this.debugImages.Images.IndexOfKey(imageKey);
				base.objects.Add(itm);
			}
		}
		public void AddError(string message)
		{
			DebugItem item = new DebugItem(DebugItemType.Error, message);
			this.Add(item);
		}
		public void AddDebug(string message)
		{
			DebugItem item = new DebugItem(DebugItemType.Debug, message);
			this.Add(item);
		}
		public void AddInformation(string message)
		{
			DebugItem item = new DebugItem(DebugItemType.Information, message);
			this.Add(item);
		}
		public void AddWarning(string message)
		{
			DebugItem item = new DebugItem(DebugItemType.Warning, message);
			this.Add(item);
		}
		/// <summary>
		/// Vérifie si dans la collection le message cherché est présent 
		/// </summary>
		public bool ContainsMessage(string message)
		{
			// Linear scan over every stored item using String.Equals.
			foreach(DebugItem i in this.objects)
			{
				if (i.Text.Equals(message))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Retourne tous les debugItems du type défini par le paramètre
		/// </summary>
		public System.Collections.ArrayList GetDebugItemsByType(DebugItemType type)
		{
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			foreach (DebugItem itm in this.objects)
			{
				if(itm.Type == type)
				{
					items.Add(itm);
				}
			}
			return items;
		}
		public override bool ContainsKey(string keyToFind)
		{
			// Both ContainsKey overloads throw for any key.
			throw new System.Exception("The method or operation is not implemented.");
		}

		public override bool ContainsKey(Guid keyToFind)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

        public override object Clone()
        {
            // Each cloned item goes through Add again, so it gets an image from the new list's own
            // image list and passes the duplicate check.
            DebugResults drs = new DebugResults();
            foreach (DebugItem di in objects)
            {
                drs.Add(di.Clone());
            }
            return drs;
        }
 
		#endregion
	}
}
