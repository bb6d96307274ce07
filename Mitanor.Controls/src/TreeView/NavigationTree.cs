using System.Windows.Forms;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.TreeView
{
	/// <summary>
	/// Tree of a scenario's navigation view: a root node for the scenario and, under it, one node
	/// per navigation node (treatments, loops, folders). Each tree node carries its
	/// NavigationNode in Tag.
	/// </summary>
	public class NavigationTree : System.Windows.Forms.TreeView
	{
		private TreeNode rootNode;

		/// <summary>
		/// The scenario node, parent of every other node; null before LoadNavigationView.
		/// </summary>
		public TreeNode RootNode
		{
			get { return this.rootNode; }
		}

		/// <summary>
		/// Replaces the tree with the nodes of view, expanded as the view stores them.
		/// </summary>
		public void LoadNavigationView(NavigationView view)
		{
			this.BeginUpdate();
			try
			{
				this.Nodes.Clear();
				string scenarioText = new PaseoRessourcesManager().GetRessource("ScenarioDesigner.Menus.Scenario").Replace("&", string.Empty);
				this.rootNode = new TreeNode(scenarioText);
				this.rootNode.Tag = new NavigationNode(scenarioText, PaseoObjectType.Scenario);
				this.Nodes.Add(this.rootNode);
				if (view != null && view.Childs != null)
					this.AddNodes(this.rootNode.Nodes, view.Childs);
				this.rootNode.Expand();
			}
			finally
			{
				this.EndUpdate();
			}
		}

		private void AddNodes(TreeNodeCollection target, NavigationNodeCollection childs)
		{
			foreach (NavigationNode child in childs)
			{
				TreeNode node = new TreeNode(child.Name);
				node.Tag = child;
				target.Add(node);
				if (child.Childs != null && child.Childs.Count > 0)
				{
					this.AddNodes(node.Nodes, child.Childs);
					if (child.Expanded)
						node.Expand();
				}
			}
		}
	}
}
