/*
 * Holds one catalog item: a wrapper's id, category and group ids, technology, edition, publication
 * date, two image strings, and a French and an English title and summary. Ids and technology are
 * laid out as XML attributes and the rest as elements. Image strings become bitmaps on demand
 * through IconsToolbox, with the wrapper id passed along. Title and summary are chosen by the
 * language PaseoRessourcesManager reports. CatalogManager loads these entries from files, keys
 * them by WrapperID and sets FileName itself, since that value is never written to XML.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.Catalog
{
	/// <summary>
	/// This element describe an element available in the view.
	/// </summary>
	[Serializable]
	public class CatalogEntry
	{
		#region Private Properties
		private Guid wrapperId;															//id du wrapper associé.
		private int categoryID;															//id de la catégorie de wrapper.
		private int categoryGroupID;													//id du groupe de categories de wrapper.
		private Technology technology;													//technologie du wrapper
		private DateTime publicationDate;												//date de dernière publication
		/// <summary>
		/// Kept as text rather than as a Bitmap; each call to GetSmallBitmap or GetLargeBitmap
		/// converts it again.
		/// </summary>
		private string smallImageData;													//small image du wrapper
		private string largeImageData;													//large image du wrapper
		private PaseoEditions edition;													//edition for paseo
		private string frenchTitle;														//titre fran?ais
		private string frenchSummary;													//r?sum? fran?ais
		private string englishTitle;													//titre anglais
		private string englishSummary;													//r?sum? anglais
		private string fileName;														//nom du fichier
		#endregion

		#region Public Properties
		/// <summary>
		/// Id du wrapper associ?.
		/// </summary>
		[XmlAttributeAttribute("wrapperID")]
		public Guid WrapperID
		{
			// Also the key under which CatalogManager stores the entry, so two entries with the
			// same id cannot both sit in its list.
			get { return wrapperId; }
			set { wrapperId = value; }
		}

		/// <summary>
		/// Technologie of the wrapper.
		/// </summary>
		[XmlAttributeAttribute("technology")]
		public Technology Technology
		{
			get { return technology ; }
			set { technology = value; }
		}

		/// <summary>
		/// Id de la categorie de wrapper.
		/// </summary>
		[XmlAttribute("categoryID")]
		public int CategoryID
		{
			get { return categoryID ; }
			set { categoryID = value; }
		}

		/// <summary>
		/// Id de l'ensemble des categories de wrapper.
		/// </summary>
		[XmlAttribute("categoryGroupID")]
		public int CategoryGroupID
		{
			get { return categoryGroupID ; }
			set { categoryGroupID = value; }
		}

		/// <summary>
		/// Date de création du wrapper.
		/// </summary>
		[XmlElement("PublicationDate")]
		public DateTime PublicationDate
		{
			get { return publicationDate ; }
			set { publicationDate = value; }
		}

		/// <summary>
		/// Small bitmap
		/// </summary>
		[XmlElement("SmallImageData")]
		public string SmallImageData
		{
			get { return smallImageData ; }
			set { smallImageData = value; }
		}

		/// <summary>
		/// Large bitmap
		/// </summary>
		[XmlElement("LargeImageData")]
		public string LargeImageData
		{
			get { return largeImageData ; }
			set { largeImageData = value; }
		}

        /// <summary>
        /// Paseo edition
        /// </summary>
        [XmlElement("Edition")]
        public PaseoEditions Edition
        {
            get { return edition; }
            set { edition = value; }
        }

        [XmlElement("FrenchTitle")]
		public string FrenchTitle
		{
			get { return frenchTitle; }
			set { frenchTitle = value; }
		}

		[XmlElement("FrenchSummary")]
		public string FrenchSummary
		{
			get { return frenchSummary; }
			set { frenchSummary = value; }
		}

		[XmlElement("EnglishTitle")]
		public string EnglishTitle
		{
			get { return englishTitle; }
			set { englishTitle = value; }
		}

		[XmlElement("EnglishSummary")]
		public string EnglishSummary
		{
			get { return englishSummary; }
			set { englishSummary = value; }
		}

		/// <summary>
		/// Excluded from XML, so it is null after deserialization until CatalogManager sets it to
		/// the name of the source file; GenerateCatalogFiles writes the entry back under this name.
		/// </summary>
		[XmlIgnore]
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		#endregion

		#region Constructors
		/// <summary>
		/// XmlSerializer needs this parameterless constructor. It chains to the Guid overload with
		/// new Guid(), so PublicationDate is still set, and values read from the XML then overwrite
		/// these defaults.
		/// </summary>
		public CatalogEntry():this(new Guid())
		{}

		/// <summary>
		/// new Guid(string) throws for a null or malformed id, so no entry is built from unparsable
		/// text.
		/// </summary>
		public CatalogEntry(string id):this(new Guid(id))
		{}

		public CatalogEntry(Guid id)
		{
			wrapperId = id;
			// Starts at the local time of construction; a PublicationDate element read later
			// replaces it.
			publicationDate = DateTime.Now;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Return the large bitmap associated with the entry
		/// </summary>
		/// <returns>the large bitmap</returns>
		public Bitmap GetLargeBitmap()
		{
            return ToBitmap(largeImageData);
		}

		/// <summary>
		/// Return the small bitmap associated with the entry
		/// </summary>
		/// <returns>the small bitmap</returns>
		public Bitmap GetSmallBitmap()
		{
			return ToBitmap(smallImageData);
		}

		/// <summary>
		/// Return the localized summary in the actual culture.
		/// </summary>
		/// <returns>the localized summary.</returns>
		public string GetLocalizedSummary()
		{
			// French selects the French text; English and any other language value fall through to
			// the English text, so a language without its own fields still gets English.
			switch (PaseoRessourcesManager.GetPaseoLanguage())
			{
				case PaseoLanguage.French :
					return frenchSummary;
				case PaseoLanguage.English:
				default :
					return englishSummary;
			}
		}

		/// <summary>
		/// Return the localized title in the actual culture.
		/// </summary>
		/// <returns>the localized title.</returns>
		public string GetLocalizedTitle()
		{
			// Same choice as GetLocalizedSummary, so title and summary always come from the same
			// language.
			switch (PaseoRessourcesManager.GetPaseoLanguage())
			{
				case PaseoLanguage.French :
					return frenchTitle;
				case PaseoLanguage.English:
				default :
					return englishTitle;
			}
		}

		public Bitmap ToBitmap(string imageData)
		{
			// Every call asks IconsToolbox for a new conversion, so callers of GetSmallBitmap or
			// GetLargeBitmap each get their own Bitmap.
			return IconsToolbox.ConvertStringToBitmap(imageData, WrapperID.ToString());
		}
		#endregion

		#region overrided Methods
		/// <summary>
		/// Overloading de la méthode ToString pour affiche le titre du projet dans le
		/// ComboBox.
		/// </summary>
		/// <returns>le titre du projet</returns>
		public override string ToString()
		{
            // Gives null when the title for the current language was never set.
            return GetLocalizedTitle();
		}		
		#endregion
	}
}
