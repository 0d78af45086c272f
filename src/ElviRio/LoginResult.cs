namespace ElviRio
{
	/** values of "type" in a result */
	public enum LoginType
	{
		Channel = 0,
	}

	/** values of "code" in a result */
	public enum LoginResult
	{
		FAIELD = 0,
		SUCCESS = 1,
	}

	public delegate void LoginDelegate(LoginType loginType, LoginResult result);

	public delegate void SwitchDelegate(LoginType loginType, LoginResult result);

	public delegate void LogoutDelegate(LoginResult result);
}
