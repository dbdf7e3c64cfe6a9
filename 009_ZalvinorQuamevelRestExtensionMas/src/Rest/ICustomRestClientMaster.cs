namespace Zalvinor.Quamevel.Rest
{
	// The master-data clients: the receivers of the 009 extension methods, which send through
	// QuamevelClientHelper's client and need no member of their own (010's Master_* implement them).
	public interface ICustomRestClientAcctit { }
	public interface ICustomRestClientDept { }
	public interface ICustomRestClientEmp { }
	public interface ICustomRestClientEntire { }
	public interface ICustomRestClientEnviron { }
	public interface ICustomRestClientField { }
	public interface ICustomRestClientProject { }
	public interface ICustomRestClientRemark { }
	public interface ICustomRestClientTrade { }
}
