/*
 * Calls the server's position endpoints to add, edit, delete and list positions, each by its
 * protocol code. Every call first loads the shared ProtocolService.Protocols table if it is still
 * null. It then wraps a MakeHeader header and a body dictionary into one JSON object and posts it
 * to that protocol's Url. It throws with the server message unless the response Code is "0".
 * ListByDataTable turns the list into a DataTable sorted by order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;


namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
	public class PositionService : SerivceBase
	{
		public PositionService( string corpID, string userID ) : base( corpID, userID )
		{

		}

		/// <summary>
		/// Returns the sequence number the server assigns to the new position, read from the seq
		/// field of the response Result.
		/// </summary>
		public int Add( string name, int order )
		{
			if( ProtocolService.Protocols == null )
				new ProtocolService().Refesh( CorpID, UserID );
			Protocol protocol			= ProtocolService.Protocols["P607"];
			Dictionary<string, object> body = new Dictionary<string, object>();
			body.Add( "positionName", name );
			body.Add( "orderNo", order );

			Dictionary<string, Dictionary<string, object>> postData = new Dictionary<string, Dictionary<string, object>>();
			postData.Add( "header", MakeHeader( "P607", "" ) );
			postData.Add( "body", body );	

			string postDataJson	= JsonConvert.SerializeObject( postData );
			string resultJson	= base.DoPost( protocol.Url, postDataJson );
			Response response	= JsonConvert.DeserializeObject<Response>( resultJson );
			// Any code other than the string "0" is a failure, and the exception's text is the
			// server's message.
			if( response.Code != "0" )
				throw new Exception( response.Message );

			PositionAdd result = JsonConvert.DeserializeObject<PositionAdd>( response.Result.ToString() );
			return result.Sequence;
		}

		/// <summary>
		/// Returns true on success. Failure surfaces only as an exception, never as false.
		/// </summary>
		public bool Delete( int sequence )
		{
			if( ProtocolService.Protocols == null )
				new ProtocolService().Refesh( CorpID, UserID );
			Protocol protocol = ProtocolService.Protocols["P609"];
			Dictionary<string, object> body = new Dictionary<string, object>();
			body.Add( "positionSeq", sequence );
			
			Dictionary<string, Dictionary<string, object>> postData = new Dictionary<string, Dictionary<string, object>>();
			postData.Add( "header", MakeHeader( "P609", "" ) );
			postData.Add( "body", body );	

			string postDataJson	= JsonConvert.SerializeObject( postData );
			string resultJson	= base.DoPost( protocol.Url, postDataJson );
			Response response	= JsonConvert.DeserializeObject<Response>( resultJson );
			if( response.Code != "0" )
				throw new Exception( response.Message );

			return true;
		}

		/// <summary>
		/// Replaces the name and order of the position identified by sequence. Like Delete, it
		/// returns true or throws.
		/// </summary>
		public bool Edit( string name, int order, int sequence )
		{
			if( ProtocolService.Protocols == null )
				new ProtocolService().Refesh( CorpID, UserID );
			Protocol protocol			= ProtocolService.Protocols["P608"];
			Dictionary<string, object> body = new Dictionary<string, object>();
			body.Add( "positionSeq", sequence );
			body.Add( "positionName", name );
			body.Add( "orderNo", order );

			Dictionary<string, Dictionary<string, object>> postData = new Dictionary<string, Dictionary<string, object>>();
			postData.Add( "header", MakeHeader( "P608", "" ) );
			postData.Add( "body", body );	

			string postDataJson	= JsonConvert.SerializeObject( postData );
			string resultJson	= base.DoPost( protocol.Url, postDataJson );
			Response response	= JsonConvert.DeserializeObject<Response>( resultJson );
			if( response.Code != "0" )
				throw new Exception( response.Message );

			return true;
		}

		public Dictionary<int, Position> List()
		{
			if( ProtocolService.Protocols == null )
				new ProtocolService().Refesh( CorpID, UserID );
			Protocol protocol = ProtocolService.Protocols["P606"];
			Dictionary<string, object> body = new Dictionary<string, object>();
			body.Add( "searchKind", 1 );
			body.Add( "searchWord", "" );

			Dictionary<string, Dictionary<string, object>> postData = new Dictionary<string, Dictionary<string, object>>();
			postData.Add( "header", MakeHeader( "P606", "" ) );
			postData.Add( "body", body );	

			string postDataJson	= JsonConvert.SerializeObject( postData );
			string resultJson	= base.DoPost( protocol.Url, postDataJson );
			Response response	= JsonConvert.DeserializeObject<Response>( resultJson );
			if( response.Code != "0" )
				throw new Exception( response.Message );

			Positions result = JsonConvert.DeserializeObject<Positions>( response.Result.ToString() );
			// Keyed by Sequence, so two positions with the same positionSeq in one response make
			// Dictionary.Add throw ArgumentException.
			Dictionary<int, Position> retVal = new Dictionary<int, Position>();
			foreach( Position position in result.List )
				retVal.Add( position.Sequence, position );
			return retVal;
		}

		/// <summary>
		/// Builds one row per position from List, with TY_STAT fixed at 1, then returns a copy
		/// sorted by MN_ORDER. With no positions, the empty schema table comes back as is.
		/// </summary>
		public override  DataTable ListByDataTable()
		{
			Dictionary<int, Position> dictionary= List();
			DataTable dataTable					= DataTableSchema();

			if( dictionary.Count > 0 )
			{
				foreach( KeyValuePair<int,Position> item in dictionary )
				{
					DataRow row		= dataTable.NewRow();
					row["NM_POST"]	= item.Value.Name;
					row["SQ_POST"]	= item.Value.Sequence;
					row["MN_ORDER"]	= item.Value.Order;
					// Hyphens are stripped from the registration date text, so yyyy-MM-dd text
					// becomes yyyyMMdd.
					row["DA_DATE"]	= item.Value.RegDate.ToString().Replace( "-", "" );
					row["TY_STAT"]  = 1;
					dataTable.Rows.Add( row );
				}

				dataTable.DefaultView.Sort = "MN_ORDER ASC";
				// Sorting a view leaves the table's own row order alone, so ToTable copies the
				// rows in view order into a new table that replaces the unsorted one.
				dataTable = dataTable.DefaultView.ToTable();
			}

			return dataTable;
		}

		/// <summary>
		/// Column layout for ListByDataTable, in a table named POSITION: NM_POST name, SQ_POST
		/// sequence, MN_ORDER order, DA_DATE date text, and TY_STAT.
		/// </summary>
		protected override DataTable DataTableSchema()
		{
			DataTable dataTable = new DataTable( "POSITION" );
			dataTable.Columns.Add( "NM_POST", typeof( string ) );
			dataTable.Columns.Add( "SQ_POST", typeof( int ) );
			dataTable.Columns.Add( "MN_ORDER", typeof( int ) );
			dataTable.Columns.Add( "DA_DATE", typeof( string ) );
			dataTable.Columns.Add( "TY_STAT", typeof( int ) );
			return dataTable;
		}		
	}

	/// <summary>
	/// JSON shape of one position in the list response. JsonProperty maps the server's camel-case
	/// field names onto these properties.
	/// </summary>
	public class Position
	{
		private int sequence;
		private string name;
		private int order;
		private string regDate;

		[JsonProperty( PropertyName = "positionSeq" )]
		public int Sequence
		{
			get
			{
				return sequence;
			}
			set
			{
				sequence = value;
			}
		}

		[JsonProperty( PropertyName = "positionName" )]
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		[JsonProperty( PropertyName = "orderNo" )]
		public int Order
		{
			get
			{
				return order;
			}
			set
			{
				order = value;
			}
		}

		[JsonProperty( PropertyName = "regDate" )]
		public string RegDate
		{
			get
			{
				return regDate;
			}
			set
			{
				regDate = value;
			}
		}
	}

	/// <summary>
	/// Wrapper for the list response Result, whose positions sit under the list field.
	/// </summary>
	public class Positions
	{
		private Position[] list;

		[JsonProperty( PropertyName = "list" )]
		public Position[] List
		{
			get
			{
				return list;
			}
			set
			{
				list = value;
			}
		}
	}

	/// <summary>
	/// Result of an add call, carrying only the new position's seq.
	/// </summary>
	public class PositionAdd
	{
		private int sequence;

		[JsonProperty( PropertyName = "seq" )]
		public int Sequence
		{
			get
			{
				return sequence;
			}
			set
			{
				sequence = value;
			}
		}
	}
}
