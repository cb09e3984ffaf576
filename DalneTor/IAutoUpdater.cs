using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Permissions;
using ICSharpCode.SharpZipLib.Zip;

namespace DalneTor
{
	/// <summary>
	/// Implementers must supply both members; nothing here enforces an order between them.
	/// </summary>
	public interface IAutoUpdater
	{
		void Update();

		void RollBack();
	}

}
