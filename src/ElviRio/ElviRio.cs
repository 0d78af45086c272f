/*
 * Gives the game one persistent Unity object that starts login, account switching and logout
 * through ElviRioForAndroid. Each call passes this object's name and the method name
 * onResultForAccount, and results come back to that method as a JSON string. setAccountListener
 * must be called before results arrive, because onResultForAccount only invokes the stored
 * delegates and skips any that are null. The Instance getter, Awake and OnDestroy together keep
 * one live object across scene loads and clear the delegates when it is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using Yodo1JSON;
namespace ElviRio
{
	/// <summary>
	/// Account bridge. It forwards login, switch and logout to ElviRioForAndroid and routes native
	/// results back through onResultForAccount to the stored delegates.
	/// </summary>
	public class ElviRio : MonoBehaviour{

		/// <summary>
		/// Must match the name of the public method below, because it is handed to the native side
		/// as the target for account results.
		/// </summary>
		public const string sdkMethodName = "onResultForAccount";

		/** callback method */
        private LoginDelegate _loginDelegate;
		private SwitchDelegate _switchDelegate;
		private LogoutDelegate _logoutDelegate;

		/** callback flag */
		public const int FLAG_LOGIN = 1001;
		/// <summary>
		/// Compared against the resulType field of a result to pick which stored delegate receives
		/// it.
		/// </summary>
		public const int FLAG_SWTICHACCOUNT = 1002;
		public const int FLAG_LOGOUT = 1003;

		private static ElviRio instance;
		
		private ElviRio() {}


		public static ElviRio Instance
		{
			get{
				// AddComponent runs Awake immediately, and Awake assigns instance, so the field is
				// set by the time it is returned.
				if (instance == null) {
					new GameObject("ElviRio").AddComponent<ElviRio>();
				}
				return instance;
			}
		}

        public void setAccountListener(LoginDelegate loginDelegate, SwitchDelegate switchDelegate, LogoutDelegate logoutDelegate)
		{
            this._loginDelegate = loginDelegate;
			this._switchDelegate = switchDelegate;
			this._logoutDelegate = logoutDelegate;
		}

		

        public void login(LoginType loginType, string extra)
		{
            ElviRioForAndroid.login((int)loginType, extra, sdkGameObjectName, sdkMethodName);
		}

		

		public void changeAccount(int loginType, string extra)
		{
            ElviRioForAndroid.changeAccount(loginType, extra, sdkGameObjectName, sdkMethodName);
		}

		

		public void logout()
		{
            ElviRioForAndroid.logout(sdkGameObjectName, sdkMethodName);
		}


		public void submitUser(Yodo1User user)
		{
			string jsonData = string.Empty;
            if (user != null) {
                jsonData = user.toJson();
            }

            ElviRioForAndroid.submitUser(jsonData);
		}


        public Yodo1User getUser()
		{
            string userData = ElviRioForAndroid.getUser();

            Dictionary<string, object> dicUser = (Dictionary<string, object>)Yodo1JSON.JSONObject.Deserialize(userData);


            return Yodo1User.getEntityToJson(dicUser);
		}



		public void onResultForAccount(string result)
		{
			Debug.Log ("Yodo1U3dSDKCallBack --> onResultForAccount :" + result + "\n");
			int flag = 0;
            // For example, a result of {"resulType":1003} with no code key sets flag to 1003, and
            // the logout delegate receives FAIELD.
            LoginResult resultCode = LoginResult.FAIELD;
            Dictionary<string, object> dictionary = (Dictionary<string, object>)Yodo1JSON.JSONObject.Deserialize(result);
			if (dictionary != null) {
				if (dictionary.ContainsKey("resulType")) {
					// A missing resulType leaves flag at 0, which matches no case, so no delegate
					// runs; int.Parse throws if the value is not numeric.
					flag = int.Parse(dictionary["resulType"].ToString());
				}

				if (dictionary.ContainsKey("code"))
                {
                    resultCode = (LoginResult)int.Parse(dictionary["code"].ToString());
				}

                Debug.Log("resultCode:" + resultCode);
                Debug.Log("flag:" + flag);

                switch (flag)
				{
				
				case ElviRio.FLAG_LOGIN:
                    LoginType loginType = LoginType.Channel;
                    if (dictionary.ContainsKey("type")) {
                        loginType = (LoginType)int.Parse(dictionary["type"].ToString());
					}
	
	
                    Debug.Log("type:" + loginType);
                    if (this._loginDelegate != null)
					{
                        this._loginDelegate(loginType, resultCode);
					}
	
					break;
					
				case ElviRio.FLAG_SWTICHACCOUNT:
					LoginType type = LoginType.Channel;
					if (dictionary.ContainsKey("type")) {
						type = (LoginType)int.Parse(dictionary["type"].ToString());
					}
					
					
					Debug.Log("type:" + type);
					if (this._switchDelegate != null)
					{
						this._switchDelegate(type, resultCode);
					}
					
					break;
					
				case ElviRio.FLAG_LOGOUT:
					if (this._logoutDelegate != null)
					{
						this._logoutDelegate(resultCode);
					}
					
					break;
				}
			}
		}

		public string sdkGameObjectName {
			
			get {
				
				// Resolves through Instance, so the name is "ElviRio" when the object was created
				// by the getter.
				return Instance.gameObject.name;
			}
			
		}



		public void Awake()
		{

			if (instance == null) {
				instance = this;
			}
			// A second ElviRio added later finds instance already set and destroys its own object,
			// so only one object survives scene loads.
			if (this.gameObject == instance.gameObject) {
				
				DontDestroyOnLoad(this.gameObject);
				
			} else {
				
				Destroy(this.gameObject);
				
			}
		}

		public void OnDestroy()
		{

			if (this.gameObject == instance.gameObject) {

                this._loginDelegate = null;
				this._switchDelegate = null;
				this._logoutDelegate = null;
				
				
			}
			
		}



		
		
	}

}
