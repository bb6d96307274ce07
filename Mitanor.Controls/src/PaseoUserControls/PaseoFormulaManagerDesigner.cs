namespace Mitanor.Controls.PaseoUserControls
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	/// <summary>
	/// Designer class of the Paseo FormulaManager user control
	/// </summary>
    public class PaseoFormulaManagerDesigner : ControlDesigner
    {
        /// <summary>
        /// This stays null if the designed control is not a PaseoFormulaManager, and ActionLists
        /// and SnapLines then use it as it stands.
        /// </summary>
        private PaseoFormulaManager editBox;
 		/// <summary>
 		/// ActionList for the PaseoFormulaManager Control
 		/// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = new DesignerActionListCollection();
                actionLists.AddRange(base.ActionLists);
                actionLists.Add(new PaseoFormulaManagerActionList(editBox));
                return actionLists;
            }
        }
        /// <summary>
        /// Snap lines of the PaseoFormulaManager control
        /// </summary>
        public override IList SnapLines
        {
            get
            {
                ArrayList snapLines = new ArrayList();
                snapLines.AddRange(base.SnapLines);

                // Extra left and right snap lines are added at the edges of Panel2 of
                // scContainers, so other controls can align with that inner panel.
                snapLines.Add(new SnapLine(SnapLineType.Left, editBox.scContainers.Panel2.Left));
                snapLines.Add(new SnapLine(SnapLineType.Right, editBox.scContainers.Panel2.Left + editBox.scContainers.Panel2.Width));

                return snapLines;
            }
        }
        /// <summary>
        /// Constructor of the PaseoFormulaManager Designer
        /// </summary>
        public PaseoFormulaManagerDesigner()
        {
        }

        /// <summary>
        /// Initializes the PaseoFormulaManagerDesigner.
        /// </summary>
        /// <param name="component">The control being designed.</param>
        public override void Initialize(IComponent component)
        {
            // Rely on the base designer to initialize the component.
            base.Initialize(component);

            // We need to reference a specific control, so cast it.
            if ((this.Control != null) && (this.Control is PaseoFormulaManager))
            {
                this.editBox = (PaseoFormulaManager)this.Control;
            }
        }

        /// <summary>
        /// Initialize the PaseoFormulaManager after designed
        /// </summary>
        /// <param name="defaultValues">default values</param>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            // Set the default Text property of the control to a blank string.
            this.Control.Text = String.Empty;
        }

	}
}
