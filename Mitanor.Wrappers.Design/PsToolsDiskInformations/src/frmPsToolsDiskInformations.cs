/*
 * Defines a PsTools form component for disk volume information. The constructor gives it a fixed
 * GUID identity and sets its state to Created. GetHandledDataList lists seven volume attributes
 * and, as a side effect, fills the rulesList field with one rule for each attribute.
 * GetRulesAttributeList only returns that field, so it has the rules only after GetHandledDataList
 * has run. Task execution is handed to a new PsToolsDiskInformationsTask.
 */
#region

using System;
using System.Collections;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.Wrappers.Runtime;

#endregion

namespace Mitanor.Wrappers.Design {
    public class frmPsToolsDiskInformations : frmPsToolsBase {
        /// <summary>
        /// The constructor parses this into componentID, so changing it changes the identity this
        /// component reports.
        /// </summary>
        public const string WRAPPER_ID = "7f75b0d0-d933-45cc-a95c-4f0b66c334f6";

        #region Constructors and Destructors

        public frmPsToolsDiskInformations() {
            componentID = new Guid(WRAPPER_ID);

            // Taille minimum d'origine
            MinimumSize = Size;

            // Runs after MinimumSize is captured, so the minimum is the size the form had before
            // its own setup; InitializeComponent here sets no size anyway.
            InitializeComponent();

            // L'état devient Créé.
            state = TaskState.Created;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Méthode qui renvoi les attributs traités par le composant
        /// </summary>
        /// <returns>Liste des attributs</returns>
        protected override ArrayList GetHandledDataList() {
            var listHandledDatas = new ArrayList();

            // Each attribute is looked up by name in HDBuilder, and the same HandledData objects
            // are reused below for the rules, so both lists keep the same seven entries in the
            // same order.
            HandledData hdVolumeLetter = HDBuilder.GetHandledData("VolumeLetter");
            HandledData hdVolumeLabel = HDBuilder.GetHandledData("VolumeLabel");
            HandledData hdVolumeType = HDBuilder.GetHandledData("VolumeType");
            HandledData hdVolumeFormat = HDBuilder.GetHandledData("VolumeFormat");
            HandledData hdVolumeSize = HDBuilder.GetHandledData("VolumeSize");
            HandledData hdFreeSpace = HDBuilder.GetHandledData("FreeSpace");
            HandledData hdFreeSpacePercent = HDBuilder.GetHandledData("FreeSpacePercent");

            listHandledDatas.AddRange(
                new[]
                    {
                        hdVolumeLetter, hdVolumeLabel, hdVolumeType, hdVolumeFormat, hdVolumeSize, hdFreeSpace,
                        hdFreeSpacePercent
                    });

            // A new list replaces rulesList on every call, so calling this method again drops the
            // earlier rules instead of adding duplicates.
            rulesList = new ArrayList();
            // Every rule uses a ComboBox editor; only the rule behaviour differs between
            // attributes.
            PaseoRuleAttribute ptruleVolumeLetter = new PaseoRuleAttribute(hdVolumeLetter,
                                                                           PaseoEditingControlType.ComboBox,
                                                                           RuleAttributeBehavior.Equality);
            PaseoRuleAttribute ptruleVolumeLabel = new PaseoRuleAttribute(hdVolumeLabel,
                                                                          PaseoEditingControlType.ComboBox,
                                                                          RuleAttributeBehavior.Equality);
            PaseoRuleAttribute ptruleVolumeType = new PaseoRuleAttribute(hdVolumeType,
                                                                         PaseoEditingControlType.ComboBox,
                                                                         RuleAttributeBehavior.Equality);
            PaseoRuleAttribute ptruleVolumeFormat = new PaseoRuleAttribute(hdVolumeFormat,
                                                                           PaseoEditingControlType.ComboBox,
                                                                           RuleAttributeBehavior.Equality);
            // Size, free space and free space percent are compared by order, while the other four are
            // matched against one of their values.
            PaseoRuleAttribute ptruleVolumeSize = new PaseoRuleAttribute(hdVolumeSize, PaseoEditingControlType.ComboBox,
                                                                         RuleAttributeBehavior.Comparison);
            PaseoRuleAttribute ptruleFreeSpace = new PaseoRuleAttribute(hdFreeSpace,
                                                                        PaseoEditingControlType.ComboBox,
                                                                        RuleAttributeBehavior.Comparison);
            PaseoRuleAttribute ptruleFreeSpacePercent = new PaseoRuleAttribute(hdFreeSpacePercent,
                                                                               PaseoEditingControlType.ComboBox,
                                                                               RuleAttributeBehavior.Comparison);
            rulesList.AddRange(new[]
                {
                    ptruleVolumeLetter, ptruleVolumeLabel, ptruleVolumeType, ptruleVolumeFormat, ptruleVolumeSize,
                    ptruleFreeSpace, ptruleFreeSpacePercent
                });

            // Only the attribute list is returned; the rules reach callers through
            // GetRulesAttributeList.
            return listHandledDatas;
        }

        /// <summary>
        ///     Méthode qui retourne la liste des attributs
        /// </summary>
        /// <returns>Liste des attributs</returns>
        protected override ArrayList GetRulesAttributeList() {
            // Returns the same list instance that GetHandledDataList stored, not a copy, so a
            // caller that changes it affects later calls.
            return rulesList;
        }

        protected override PsToolsBaseTask GetSpecificPsToolsTask() {
            // A new task object is created on each call, and this form keeps no reference to it.
            return new PsToolsDiskInformationsTask();
        }

        protected override void Dispose(bool disposing) {
            // The designer container is released only on explicit disposal, but the base class is
            // always given its chance to release its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases; the caption is simply the class name.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "frmPsToolsDiskInformations";
        }

        #endregion
    }
}
