/*
 * A user control with two docked buttons that move a TreeView's selection to the previous or next
 * visible node. The constructor replaces the placeholder "<" and ">" labels with localized text.
 * ControlButtonsState recomputes which buttons are enabled from the tree's selected node, and it
 * runs after construction, after TargetTreeView is set, and after each click. The control
 * subscribes to no tree events, so selection changes made in the tree itself refresh the buttons
 * only if the owner calls ControlButtonsState.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.Buttons
{
	/// <summary>
	/// A Previous and a Next button that move the selection of a tree view to the node before or
	/// after it, in the order the expanded tree shows them.
	/// </summary>
	public class PreviousNextButton : UserControl
	{
		private Button btnPrevious;
		private Button btnNext;
		private System.Windows.Forms.TreeView targetTreeView;

		public PreviousNextButton()
		{
			this.InitializeComponent();
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			this.btnPrevious.Text = resMgr.GetRessource("Controls.PaseoWizard.Previous");
			this.btnNext.Text = resMgr.GetRessource("Controls.PaseoWizard.Next");
			// No tree is set yet, so both buttons start disabled.
			this.ControlButtonsState();
		}

		/// <summary>
		/// The tree whose selection the buttons move.
		/// </summary>
		[DefaultValue(null)]
		public System.Windows.Forms.TreeView TargetTreeView
		{
			get { return this.targetTreeView; }
			set
			{
				this.targetTreeView = value;
				this.ControlButtonsState();
			}
		}

		/// <summary>
		/// Enables each button only when there is a node to move to.
		/// </summary>
		public void ControlButtonsState()
		{
			// A null tree or no selected node leaves node null, which disables both buttons.
			TreeNode node = this.targetTreeView == null ? null : this.targetTreeView.SelectedNode;
			// PrevVisibleNode and NextVisibleNode skip the children of collapsed nodes, so
			// stepping follows the order the tree shows.
			this.btnPrevious.Enabled = node != null && node.PrevVisibleNode != null;
			this.btnNext.Enabled = node != null && node.NextVisibleNode != null;
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			// This guard repeats the enabling checks, so a click with no neighbor leaves the
			// selection unchanged.
			if (this.targetTreeView != null && this.targetTreeView.SelectedNode != null && this.targetTreeView.SelectedNode.PrevVisibleNode != null)
				this.targetTreeView.SelectedNode = this.targetTreeView.SelectedNode.PrevVisibleNode;
			this.ControlButtonsState();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (this.targetTreeView != null && this.targetTreeView.SelectedNode != null && this.targetTreeView.SelectedNode.NextVisibleNode != null)
				this.targetTreeView.SelectedNode = this.targetTreeView.SelectedNode.NextVisibleNode;
			this.ControlButtonsState();
		}

		private void InitializeComponent()
		{
			this.btnPrevious = new Button();
			this.btnNext = new Button();
			this.SuspendLayout();
			this.btnPrevious.Dock = DockStyle.Left;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new Size(54, 26);
			this.btnPrevious.TabIndex = 0;
			this.btnPrevious.Text = "<";
			this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
			this.btnNext.Dock = DockStyle.Right;
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(54, 26);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = ">";
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnNext);
			this.MinimumSize = new Size(108, 23);
			this.Name = "PreviousNextButton";
			this.Size = new Size(108, 26);
			this.ResumeLayout(false);
		}
	}
}
