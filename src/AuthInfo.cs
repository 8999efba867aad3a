/// <summary>
/// Holds the state and results of a multi-step authentication. The constructor starts at STATE_NONE
/// and sets authID, token and openID to empty strings. AuthState numbers its progress steps from 0,
/// then 10 for completion, and puts failures at 100 and above in blocks of ten per step.
/// </summary>
public class AuthInfo
{
	internal AuthInfo()
	{
		this.state = AuthInfo.AuthState.STATE_NONE;
		this.authID = string.Empty;
		this.token = string.Empty;
		this.openID = string.Empty;
	}

	public AuthInfo.AuthState state;

	public string authID;

	public string token;

	/// <summary>
	/// EJInfo is not set by the constructor, so it starts null, unlike the other strings.
	/// </summary>
	public string EJInfo;

	public string openID;

	/// <summary>
	/// Defaults to 0, which equals AuthCreateType.None.
	/// </summary>
	public int authCreateType;

	public enum AuthState
	{
		STATE_NONE,
		STATE_SELECTING_AUTHID,
		STATE_GETTING_AUTHTOKEN,
		STATE_GETTING_ACSID,
		STATE_GETTING_GARNOREXTOKEN,
		STATE_CHECKING_GARNOREXTOKEN,
		STATE_GETTING_GARNOREXID,
		/// <summary>
		/// Pinned to 10, so 7 to 9 are unused after the implicit step values 0 to 6.
		/// </summary>
		STATE_COMPLETE = 10,
		STATE_ERROR_MIN = 100,
		STATE_AUTHID_NOTFOUND = 110,
		STATE_AUTHTOKEN_USER_DISALLOW = 120,
		STATE_AUTHTOKEN_ERROR = 129,
		STATE_ACSID_NETWORK_ERROR = 130,
		/// <summary>
		/// Implicit numbering continues from 130, so this member is 131 and the cookie error is
		/// 132.
		/// </summary>
		STATE_ACSID_HTTP_ERROR,
		STATE_ACSID_COOKIE_ERROR,
		STATE_ACSID_ERROR = 139,
		STATE_GARNOREXTOKEN_NETWORK_ERROR = 140,
		STATE_GARNOREXTOKEN_HTTP_ERROR,
		STATE_GARNOREXTOKEN_NOTFOUND,
		STATE_GARNOREXTOKEN_ERROR = 149,
		STATE_CHECKTOKEN_NETWORK_ERROR = 150,
		STATE_GARNOREXID_NETWORK_ERROR = 160,
		STATE_GARNOREXID_HTTP_ERROR,
		STATE_GARNOREXID_NOTFOUND,
		STATE_GARNOREXID_ERROR = 169,
		/// <summary>
		/// At -1 it sits below STATE_NONE, so a test for values of at least STATE_ERROR_MIN does
		/// not count it as an error.
		/// </summary>
		STATE_JSON_ERROR = -1
	}

	public enum AuthCreateType
	{
		None,
		Master,
		Android,
		iOS
	}
}
