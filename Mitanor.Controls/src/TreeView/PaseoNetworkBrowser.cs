/*
 * A Windows Forms user control that shows network domains and their workstations in a tree and
 * keeps the name and address of the node the user selects. PopulateDomainList enumerates domains,
 * adds a root node for each, and calls DisplayComputers for it. DisplayComputers enumerates that
 * domain's workstations, resolves each through DNS, and adds a child node tagged with its first
 * address. Selecting a node fills the two read-only properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mitanor.Controls.TreeView {
	public class PaseoNetworkBrowser : System.Windows.Forms.UserControl
	{
		private CompEnum domainEnumeration;
		private CompEnum computerEnumeration;
		/// <summary>
		/// Holds the domain node added most recently. DisplayComputers attaches workstation nodes
		/// under it, so it must be set before each call.
		/// </summary>
		private System.Windows.Forms.TreeNode rootNode;
		private string selectedComputer;
		private string selectedIP;
		private System.Windows.Forms.TreeView tvNetworkDisplay;
		private System.Windows.Forms.ImageList ilNetworkImages;
		private System.ComponentModel.IContainer components;

		public string SelectedComputerName {
			get { return selectedComputer; }
		}

		public string SelectedIP {
			get { return selectedIP; }
		}

		public PaseoNetworkBrowser()
		{
			InitializeComponent();
		}

		public void PopulateDomainList() 
		{
			string firstEntry = "";
			string currentDomainName = Environment.UserDomainName;
			
			domainEnumeration = new CompEnum(CompEnum.ServerType.SV_TYPE_DOMAIN_ENUM, null);
			// An empty domain list raises DomainNotFoundException before any node is added.
			if (domainEnumeration.Length == 0)
				throw new Mitanor.MelnoRen.Exceptions.DomainNotFoundException();
		
			for (int i=0; i< domainEnumeration.Length; i++)
			{
				firstEntry = domainEnumeration[i].Name;
				// Image index 0 marks domains and index 1 marks computers in ilNetworkImages.
				rootNode = new TreeNode (firstEntry, 0,0);
				tvNetworkDisplay.Nodes.Add (rootNode);
				DisplayComputers(firstEntry);
			}
		}

		internal void DisplayComputers (string domain) 
		{
			Cursor.Current = Cursors.WaitCursor;
			computerEnumeration = new CompEnum(CompEnum.ServerType.SV_TYPE_WORKSTATION, domain);
			int count = computerEnumeration.Length;
		
			if (computerEnumeration.LastError.Length == 0)
			{
				for (int i=0; i<computerEnumeration.Length; i++) 
				{
					System.Net.IPHostEntry ipHostEntry = null;
					try 
					{ 
						ipHostEntry = System.Net.Dns.GetHostEntry(computerEnumeration[i].Name);
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message + " : " + computerEnumeration[i].Name);
					}

					// A host whose DNS lookup threw is written to the console and left out of the
					// tree.
					if (ipHostEntry != null)
					{
						TreeNode newNode = new TreeNode(computerEnumeration[i].Name, 1, 1);
						// Stores only the first resolved address as text, which
						// tvNetworkDisplay_AfterSelect copies into SelectedIP.
						newNode.Tag = ipHostEntry.AddressList[0].ToString();
						rootNode.Nodes.Add (newNode);
					}
				}
			}
			else
				throw new Mitanor.MelnoRen.Exceptions.NetworkException(computerEnumeration.LastError);
			Cursor.Current = Cursors.Default;
		}

		#region Eventi generati dal componente

		private void tvNetworkDisplay_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			selectedComputer = e.Node.Text;
			// Domain nodes carry no Tag, so selecting one updates SelectedComputerName while
			// SelectedIP keeps its previous value.
			if (e.Node.Tag != null)
				selectedIP = e.Node.Tag.ToString();
		}


		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Also disposes ilNetworkImages, which InitializeComponent creates inside this
					// container.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componente
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PaseoNetworkBrowser));
			this.tvNetworkDisplay = new System.Windows.Forms.TreeView();
			this.ilNetworkImages = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			// 
			// tvNetworkDisplay
			// 
			this.tvNetworkDisplay.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.tvNetworkDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvNetworkDisplay.ImageList = this.ilNetworkImages;
			this.tvNetworkDisplay.Location = new System.Drawing.Point(0, 0);
			this.tvNetworkDisplay.Name = "tvNetworkDisplay";
			this.tvNetworkDisplay.Scrollable = false;
			this.tvNetworkDisplay.Size = new System.Drawing.Size(232, 356);
			this.tvNetworkDisplay.TabIndex = 0;
			this.tvNetworkDisplay.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNetworkDisplay_AfterSelect);
			// 
			// ilNetworkImages
			// 
			this.ilNetworkImages.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNetworkImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilNetworkImages.ImageStream")));
			this.ilNetworkImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PaseoNetworkBrowser
			// 
			this.Controls.Add(this.tvNetworkDisplay);
			this.Name = "PaseoNetworkBrowser";
			this.Size = new System.Drawing.Size(232, 356);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
