/*
 * Sends files through the messenger. SendMessage gets credentials from saved configuration or an
 * account dialog, logs in, and on success opens a send dialog loaded with the files and media
 * type. The credentials and company sequence live in static fields shared by every call.
 * SHFILEINFO mirrors the Windows shell file-info structure for interop.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.BravoVex.RaltaZo.xTalk.Objects;
using Melralia.BravoVex.RaltaZo.xTalk;
using Melralia.BravoVex.RaltaZo.xTalk.Controls;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
	[System.Runtime.InteropServices.StructLayout( LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
	internal struct SHFILEINFO
	{
		/// <summary>
		/// Fixed buffer lengths for the two inline strings. ByValTStr with these SizeConst values
		/// keeps the struct's native layout.
		/// </summary>
		const int MAX_PATH	= 260;
		const int MAX_TYPE	= 80;
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = MAX_PATH )]
		public string szDisplayName;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = MAX_TYPE )]
		public string szTypeName;

		/// <summary>
		/// A struct constructor must assign every field, so each field gets an empty or zero value.
		/// </summary>
		public SHFILEINFO( bool b )
		{
			hIcon			= IntPtr.Zero;
			iIcon			= 0;
			dwAttributes	= 0;
			szDisplayName	= "";
			szTypeName		= "";
		}
	}

	public class xTalkMessenger
	{
		public static bool IsInstalled
		{
			get
			{
				return true;
			}
		}

		private static string CorpID	= string.Empty;
		private static string UserID	= string.Empty;
		private static string UserPW	= string.Empty;
		private static string UserNM	= string.Empty;
		private static int	  CorpSeq	= -1; //회사등록번호
		public static bool SendMessage( string[] attachefFiles, xTalkMediaType mediaType )
		{
			// Cleared on each call so values from an earlier call are not reused. CorpSeq is not
			// reset and is overwritten only after a successful login.
			CorpID				= string.Empty;
			UserID				= string.Empty;
			UserPW				= string.Empty;
			UserNM				= string.Empty;

			SydaZaFormConfiguration	config = Configuration.Read();
			if( config.IsContainFormItem( "사용자정보" ) )
			{
				DzFormItem item			= config.GetFormItem( "사용자정보" );
				if( !string.IsNullOrEmpty( item.Data1 ) )
					CorpID				= item.Data1;
				if( !string.IsNullOrEmpty( item.Data2 ) )
					UserID				= item.Data2;
				if( !string.IsNullOrEmpty( item.Data3 ) )
					UserPW				= item.Data3;
			}

			// Company, user and password must all be present. Otherwise the account dialog
			// supplies them, and cancelling it ends the send with false.
			if( string.IsNullOrEmpty( CorpID ) || string.IsNullOrEmpty( UserID ) || string.IsNullOrEmpty( UserPW ) )
			{
				계정설정 계정설정 = new 계정설정();
				if( 계정설정.ShowDialog() == DialogResult.OK )
				{
					CorpID	= 계정설정.CorporationID;
					UserID	= 계정설정.AdministratorID;
					UserPW	= 계정설정.AdministratorPW;
					UserNM  = 계정설정.AdministratorNM;
				}
				else
				{
					return false;
				}
			}


			UserSerivce service = new UserSerivce( CorpID, UserID, UserPW );
			UserLoginResult login = new UserLoginResult();
			if( !service.Login( ref login ) )
			{
				SydaZaMessageBox.Show( "Smart UC 메신저 로그인에 실패하였습니다. 잠시후 다시 시도하여 주시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning );
				config = Configuration.Read();
				if( config.IsContainFormItem( "사용자정보" ) )
				{
					DzFormItem forItem	= config.GetFormItem( "사용자정보" );
					forItem.Data1		= "";
					forItem.Data2		= "";
					forItem.Data3		= "";
					// After a failed login the saved credentials are wiped and Data4 is set to
					// "false", so the next call asks for them again.
					forItem.Data4		= "false";
					Configuration.Save( config );
				}				
				return false;
			}
			else
			{
				CorpSeq = login.companyId;
				전송설정 전송설정 = new 전송설정();
				전송설정.CorpID		= CorpID;
				전송설정.UserID		= UserID;
				전송설정.UserPW		= UserPW;
				전송설정.CorpSeq	= CorpSeq;
				전송설정.UserNM		= login.userNm;
				전송설정.MediaType  = mediaType;
				전송설정.AddFiles( attachefFiles );

				// Returns true once the send dialog closes, whatever its result.
				전송설정.ShowDialog();
				return true;
			}
		}
	}
}
