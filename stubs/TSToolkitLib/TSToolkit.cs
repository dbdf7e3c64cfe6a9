// Stand-in for the TS-Toolkit certificate toolkit's COM type library: the interface of the
// toolkit object with the members the suite calls. The toolkit itself (a registered COM server,
// CLSID 55D9860A-AB9C-44A1-BB74-75AF7F805333) is a commercial Windows component and is not here;
// the suite checks for it and offers its installer when it is absent.
namespace TSToolkitLib
{
	/// <summary>
	/// Each call returns 0 (or less) on success with its output in OutData, or a positive error
	/// code with the text in GetErrorMessage().
	/// </summary>
	public interface TSToolkit
	{
		string OutData { get; }
		int SetConfig(string appName, string ldap, string policy, string bank, int attribute, int serverCert, int option, int activeX, int signDialog, int applet);
		int SetEncryptionAlgoAndMode(int algorithm, int mode);
		int SetEachConfig(string name, string value);
		int SelectCertificate(int storage, int option, string filter);
		int VerifyVID(string idNumber);
		int GetCertificate(int certType, int encoding);
		int GetPrivateKey(int certType, int encoding, string password);
		int GetRandomInKey();
		int GetCertificatePropertyFromID(string certificate, int property);
		string GetErrorMessage();
	}
}
