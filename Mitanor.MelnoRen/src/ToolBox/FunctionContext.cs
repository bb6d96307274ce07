/*
 * Describes one formula function by name: its group, its help text and its list of overload
 * signatures. The help text is read from resources under the key "Formula.Help.<name>" when the
 * object is built. It is then copied onto signatures added through the three-argument constructor
 * or the three-argument AddSignature.
 */
using System;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    public class FunctionContext 
    {
        private string name;
        private string helpText;
        private FunctionGroup group;
        private System.Collections.ArrayList signatures;

        PaseoRessourcesManager resMgr;

        public string Name { get { return name; } }
        public FunctionGroup Group { get { return group; } set { group = value; } }
        public string HelpText { get { return helpText; } }
        public System.Collections.ArrayList Signatures { get { return signatures; } }

        public FunctionContext(string name) 
        {
            this.name = name;
            // Functions start in the System group until the setter or the three-argument
            // constructor changes it.
            group = FunctionGroup.System;
            signatures = new System.Collections.ArrayList();
            resMgr = new PaseoRessourcesManager();
            helpText = resMgr.GetRessource(String.Format("Formula.Help.{0}", this.name));
        }

        public FunctionContext(string name, FunctionGroup group, Signature signature) : this(name)
        {
            this.group = group;
            signatures.Add(signature);
            // Replaces whatever help text the caller's signature carried.
            signature.HelpText = helpText;
        }

        public void AddSignature(PaseoCustomType returnType, string text, int paramsNumber)
        {
            Signature newSignature = new Signature(text, returnType, paramsNumber);
            signatures.Add(newSignature);
            newSignature.HelpText = helpText;
        }

        /// <summary>
        /// Unlike the other overload, keeps the signature's own help text.
        /// </summary>
        public void AddSignature(Signature s)
        {
            signatures.Add(s);
        }
    }
}
