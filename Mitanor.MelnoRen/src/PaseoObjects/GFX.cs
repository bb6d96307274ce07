/*
 * Holds the designer position and size of an object as Location and Size XML elements. The
 * constructor creates both, so neither is null on a new instance.
 */
using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects 
{
    /// <summary>
    /// GFX : décrit les attributs visuels des objets dans le designer
    /// </summary>
    [Serializable]
    public class GFX
    {
        #region Membres

        private GFXLocation location;
        private GFXSize size;

        #endregion

        #region Proprietes

        [XmlElement("Location")]
        public GFXLocation Location
        {
            get { return location; }
            set { location = value; }
        }

        [XmlElement("Size")]
        public GFXSize Size
        {
            get { return size; }
            set { size = value; }
        }

        #endregion

        #region Constructeurs

        public GFX()
        {
            location = new GFXLocation();
            size = new GFXSize();
        }

        #endregion
    }
}
