/*
 * Smart-tag panel for PaseoFormulaManager in the designer, showing Behavior, ShowCaption and
 * ShowEllipsisButton under a Parameters header. Getters read the control directly, while setters
 * go through the control's property descriptors, so a change made in the panel is applied like one
 * made in the property grid.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.PaseoUserControls
{
    #region - PaseoFormulaManager action list -
    /// <summary>
    /// Paseo formula manager action list, used to get a strongly type ActionList in designer
    /// </summary>
    public class PaseoFormulaManagerActionList : DesignerActionList
    {
        /// <summary>
        /// The control this list edits, kept typed so the getters can read its properties without
        /// casting.
        /// </summary>
        private PaseoFormulaManager formulaMgr;

        /// <summary>
        /// The formula behavior property
        /// </summary>
        public FormulaBehavior Behavior
        {
            get { return this.formulaMgr.Behavior; }
            // Routed through SetProperty rather than assigned directly, so the designer notices
            // the change.
            set { SetProperty("Behavior", value); }
        }
        /// <summary>
        /// The ShowCaption property
        /// </summary>
        public bool ShowCaption
        {
            get { return this.formulaMgr.ShowCaption; }
            set { SetProperty("ShowCaption", value); }
        }
        /// <summary>
        /// The ShowEllipsisButton property
        /// </summary>
        public bool ShowEllipsisButton
        {
            get { return this.formulaMgr.ShowEllipsisButton; }
            set { SetProperty("ShowEllipsisButton", value); }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="component"></param>
        public PaseoFormulaManagerActionList(PaseoFormulaManager component)
            : base(component)
        {
            this.formulaMgr = component;
        }

        #region - Methods -

        /// <summary>
        /// Looks up the property by name and sets it through its descriptor, which lets the
        /// designer record and serialize the change. An unknown name gives a null descriptor and a
        /// NullReferenceException.
        /// </summary>
        void SetProperty(string propertyName, object value)
        {
            System.ComponentModel.PropertyDescriptor withBlock = TypeDescriptor.GetProperties(this.formulaMgr)[propertyName];
            withBlock.SetValue(this.formulaMgr, value);
        }
        #region - Overridable methods -
        /// <summary>
        /// Get the sorted action item collection for the PaseoFormulaManager
        /// </summary>
        /// <returns>DesignerActionItemCollection</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();

            // The name "Parameters" is the category that each property item below refers to, so
            // they are grouped under this header.
            DesignerActionHeaderItem headerItem = new DesignerActionHeaderItem("Parameters");
            items.Add(headerItem);

            // The first argument must match a public property of this action list by name; the
            // second is the label shown in the panel.
            DesignerActionPropertyItem formulaBehaviorProperty = new DesignerActionPropertyItem("Behavior", "Behavior", "Parameters");
            DesignerActionPropertyItem showCaptionProperty = new DesignerActionPropertyItem("ShowCaption", "Show Caption", "Parameters");
            DesignerActionPropertyItem showEllipsisButtonProperty = new DesignerActionPropertyItem("ShowEllipsisButton", "Show Ellipsis Button", "Parameters");

            // Items appear in the order they are added: Behavior, then Show Caption, then Show
            // Ellipsis Button.
            items.Add(formulaBehaviorProperty);
            items.Add(showCaptionProperty);
            items.Add(showEllipsisButtonProperty);

            return items;
        }
        #endregion
        #endregion

    }
    #endregion
}
