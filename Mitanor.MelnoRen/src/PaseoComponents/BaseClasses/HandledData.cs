/*
 * Holds a key, a display name and a PaseoCustomType for one piece of handled data. The key and
 * display name are fixed at construction, while the value type can be replaced later through
 * ValueType, and ToString prints only the key and the display name.
 */
using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses
{
    public class HandledData
    {
        private string key;
        private string displayName;
        private PaseoCustomType valueType;

        public PaseoCustomType ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }
        public string Key
        {
            get { return this.key; }
        }
        public string DisplayName
        {
            get { return this.displayName; }
        }
        public HandledData(string key, string displayName, PaseoCustomType valueType )
        {
            this.key = key;
            this.displayName = displayName;
            this.valueType = valueType;
        }
        public override string ToString()
        {
            return string.Format( "key:{0}, diplayName:{1}", key, displayName );
        }
    }
}
