using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Permissions;
using ICSharpCode.SharpZipLib.Zip;

namespace DalneTor
{
	// Token: 0x0200000C RID: 12
	public interface IAutoUpdater
	{
		// Token: 0x06000011 RID: 17
		void Update();

		// Token: 0x06000012 RID: 18
		void RollBack();
	}

}
