/*
 * Plain data holders for user license counts, add and login results, and full user records, with
 * no logic of their own. Each class pairs private backing fields with public get/set properties
 * that store and return values unchanged, with no validation. Under Newtonsoft.Json's default
 * settings, only the public properties are serialized, under their exact names such as curUserCnt
 * or userNm, so renaming a property changes the JSON key. Unset ints stay 0, and unset strings and
 * arrays stay null.
 */
using Newtonsoft.Json;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
	/// <summary>
	/// Holds a current and a maximum user count; nothing here keeps the current count at or below
	/// the maximum, and both read 0 until set.
	/// </summary>
	public class UserLicenseResult
	{
		private int _currentUserCount;
		private int _maximumUserCount;
		
		public int curUserCnt {
			get { return _currentUserCount; }
			set { _currentUserCount = value; }
		}
		
		public int maxUserCnt {
			get { return _maximumUserCount; }
			set { _maximumUserCount = value; }
		}
		
	}
	
	/// <summary>
	/// Carries seq and errorMessage independently; neither setter clears or checks the other, so an
	/// instance can hold both, or neither (seq 0, message null).
	/// </summary>
	public class UserAddResult
	{
		private int _userSeq;
		private string _errorMessage;
		
		public int seq {
			get { return _userSeq; }
			set { _userSeq = value; }
		}
		
		public string errorMessage {
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}
		
	}
	
	/// <summary>
	/// adminYn is a free string; no check here limits it to particular values, so readers must
	/// handle anything, including null.
	/// </summary>
	public class UserLoginResult
	{
		private int _companyId;
		private string _userName;
		private string _adminYn;
		private string _errorMessage;
		
		public int companyId {
			get { return _companyId; }
			set { _companyId = value; }
		}
		
		public string userNm {
			get { return _userName; }
			set { _userName = value; }
		}
		
		public string adminYn {
			get { return _adminYn; }
			set { _adminYn = value; }
		}
		
		public string errorMessage {
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}
		
	}
	/// <summary>
	/// Flat user record: the single deptSeq and deptName values sit beside the dept array, and
	/// nothing keeps the two consistent.
	/// </summary>
	public class User
	{
		private int _userSeq;
		private int _userDeptSeq;
		private string _userId;
		private string _userName;
		private string _hpNum;
		private string _userType;
		private string _homeAddr1;
		private string _homeAddr2;
		private string _homeZipcode;
		private int _deptSeq;
		private string _deptName;
		private int _positionSeq;
		private string _positionName;
		private int _dutySeq;
		private string _dutyName;
		private string _path;
		private string _telNum;
		private string _faxNum;
		private string _email;
		private string _officeAddr1;
		private string _officeAddr2;
		private string _officeZipcode;
		private string _profilePath;
		private string _regDate;
		private string _password;
		private string _accessYn;
		/// <summary>
		/// Starts as null rather than an empty array, so code that iterates dept needs a null check
		/// first.
		/// </summary>
		private UserDept[] _dept;
		
		public int userSeq {
			get { return _userSeq; }
			set { _userSeq = value; }
		}
		
		public int userDeptSeq {
			get { return _userDeptSeq; }
			set { _userDeptSeq = value; }
		}
		
		public string userId {
			get { return _userId; }
			set { _userId = value; }
		}
		
		public string userName {
			get { return _userName; }
			set { _userName = value; }
		}
		
		public string hpNum {
			get { return _hpNum; }
			set { _hpNum = value; }
		}
		
		public string userType {
			get { return _userType; }
			set { _userType = value; }
		}
		
		public string homeAddr1 {
			get { return _homeAddr1; }
			set { _homeAddr1 = value; }
		}
		
		public string homeAddr2 {
			get { return _homeAddr2; }
			set { _homeAddr2 = value; }
		}
		
		public string homeZipcode {
			get { return _homeZipcode; }
			set { _homeZipcode = value; }
		}
		
		public int deptSeq {
			get { return _deptSeq; }
			set { _deptSeq = value; }
		}
		
		public string deptName {
			get { return _deptName; }
			set { _deptName = value; }
		}
		
		public int positionSeq {
			get { return _positionSeq; }
			set { _positionSeq = value; }
		}
		
		public string positionName {
			get { return _positionName; }
			set { _positionName = value; }
		}
		
		public int dutySeq {
			get { return _dutySeq; }
			set { _dutySeq = value; }
		}
		
		public string dutyName {
			get { return _dutyName; }
			set { _dutyName = value; }
		}
		
		public string path {
			get { return _path; }
			set { _path = value; }
		}
		
		public string telNum {
			get { return _telNum; }
			set { _telNum = value; }
		}
		
		public string faxNum {
			get { return _faxNum; }
			set { _faxNum = value; }
		}
		
		public string email {
			get { return _email; }
			set { _email = value; }
		}
		
		public string officeAddr1 {
			get { return _officeAddr1; }
			set { _officeAddr1 = value; }
		}
		
		public string officeAddr2 {
			get { return _officeAddr2; }
			set { _officeAddr2 = value; }
		}
		
		public string officeZipcode {
			get { return _officeZipcode; }
			set { _officeZipcode = value; }
		}
		
		public string profilePath {
			get { return _profilePath; }
			set { _profilePath = value; }
		}
		
		/// <summary>
		/// Stored as a string with no parsing or format check, so any text is accepted.
		/// </summary>
		public string regDate {
			get { return _regDate; }
			set { _regDate = value; }
		}
		
		public string password {
			get { return _password; }
			set { _password = value; }
		}
		
		public string accessYn {
			get { return _accessYn; }
			set { _accessYn = value; }
		}
		
		public UserDept[] dept {
			get { return _dept; }
			set { _dept = value; }
		}
		
	}
}
