/*
 * Defines an XML-serializable list of Category items whose root element is named Categories.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [XmlRoot("Categories")]
    [Serializable]
    public sealed class Categories : List<Category>
    {
        public Categories() : base() { }
    }
}
