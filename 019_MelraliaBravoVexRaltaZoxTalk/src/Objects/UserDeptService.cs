/*
 * Deletes a userDeptSeq record on the server through protocol P621, using the same post-and-check
 * pattern as the other services.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
	public class UserDeptService : SerivceBase
	{
		public UserDeptService( string corpID, string userID ) : base( corpID, userID )
		{

		}

		/// <summary>
		/// Loads protocols first if none are cached. Returns true only after a response Code of
		/// "0"; any other code throws with the server's message.
		/// </summary>
		public bool Delete( int sequece )
		{
			if( ProtocolService.Protocols == null )
				new ProtocolService().Refesh( CorpID, UserID );
			Protocol protocol			= ProtocolService.Protocols["P621"];
			Dictionary<string, object> body = new Dictionary<string, object>();
			body.Add( "userDeptSeq", sequece );
			
			Dictionary<string, Dictionary<string, object>> postData = new Dictionary<string, Dictionary<string, object>>();
			postData.Add( "header", MakeHeader( "P621", "" ) );
			postData.Add( "body", body );	

			string postDataJson	= JsonConvert.SerializeObject( postData );
			string resultJson	= base.DoPost( protocol.Url, postDataJson );
			Response response	= JsonConvert.DeserializeObject<Response>( resultJson );
			if( response.Code != "0" )
				throw new Exception( response.Message );

			return true;
		}
	}


}
