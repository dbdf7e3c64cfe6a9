namespace Zalvinor.Quamevel.Rest
{
	// The service clients: the receivers of the 011 extension methods (screen queries,
	// e-tax-invoice, point charging), each a full REST client as Service_PointCharge shows.
	public interface ICustomRestClientCORS : IRestClient { }
	public interface ICustomRestClientETI : IRestClient { }
	public interface ICustomRestClientPoint : IRestClient { }
}
