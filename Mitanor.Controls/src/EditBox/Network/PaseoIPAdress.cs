using System.Net;
using System.Windows.Forms;

namespace Mitanor.Controls.EditBox.Network
{
	/// <summary>
	/// Box holding an IPv4 address.
	/// </summary>
	public class PaseoIPAdress : TextBox
	{
		public PaseoIPAdress()
		{
			this.MaxLength = 15;
		}

		/// <summary>
		/// Shows address when it is a valid IPv4 address; anything else leaves the box as it is.
		/// </summary>
		public void Parse(string address)
		{
			IPAddress ip;
			if (address != null && IPAddress.TryParse(address.Trim(), out ip) && ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
				this.Text = ip.ToString();
		}
	}
}
