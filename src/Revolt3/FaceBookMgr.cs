using System.Collections.Generic;
using Facebook.Unity;
using Revolt3.User;
using UnityEngine;

namespace Revolt3
{
	public class FaceBookMgr : MonoBehaviour
	{
		public delegate void ResultCallback(NetworkManager.HttpResult _err, string _ErrorMsg);

		public static FaceBookMgr Ins { get; private set; }

		public static bool IsLoggedIn { get { return FB.IsLoggedIn; } }

		private const int PageLimit = 5;

		private string friendAfter_ = string.Empty;
		private bool friendEnd_ = false;
		private string inviteAfter_ = string.Empty;
		private bool inviteEnd_ = false;

		void Awake()
		{
			Ins = this;
		}

		public static void LogOut()
		{
			FB.LogOut();
		}

		/// <summary>
		/// Asks for the next page of friends who play the game and adds them to the friend list.
		/// Returns false, asking nothing, when signed out or every page has come.
		/// </summary>
		public bool GetFriendList(ResultCallback _callback)
		{
			if (!FB.IsLoggedIn || friendEnd_)
				return false;

			FB.API("/me/friends?fields=name&limit=" + PageLimit + "&after=" + friendAfter_, HttpMethod.GET, (IGraphResult _result) =>
			{
				if (_result.Error == null)
				{
					foreach (Dictionary<string, object> l_Item in ReadPage(_result, ref friendAfter_, ref friendEnd_))
					{
						Data.Instance.FriendList.Add(new Data.Friend((string)l_Item["name"]));
					}
				}
				Answer(_result, _callback);
			});
			return true;
		}

		/// <summary>
		/// Asks for the next page of friends who can be invited and adds them to the invite list.
		/// Returns false, asking nothing, when signed out or every page has come.
		/// </summary>
		public bool SendInviteFriendList(ResultCallback _callback)
		{
			if (!FB.IsLoggedIn || inviteEnd_)
				return false;

			FB.API("/me/invitable_friends?fields=name&limit=" + PageLimit + "&after=" + inviteAfter_, HttpMethod.GET, (IGraphResult _result) =>
			{
				if (_result.Error == null)
				{
					foreach (Dictionary<string, object> l_Item in ReadPage(_result, ref inviteAfter_, ref inviteEnd_))
					{
						Data.InviteFBFriend l_Friend = new Data.InviteFBFriend();
						l_Friend.id = (string)l_Item["id"];
						l_Friend.nickname = (string)l_Item["name"];
						Data.Instance.InviteFBFriendList.Add(l_Friend);
					}
				}
				Answer(_result, _callback);
			});
			return true;
		}

		/// <summary>
		/// Sends an app request to the checked candidates; once sent they leave the invite list.
		/// </summary>
		public void SendInvitingFriends(bool _all, ResultCallback _callback)
		{
			List<Data.InviteFBFriend> l_To = Data.Instance.InviteFBFriendList.FindAll(f => f.check);
			FB.AppRequest("Come race with me!", l_To.ConvertAll(f => f.id), callback: (IAppRequestResult _result) =>
			{
				if (_result.Error == null)
					Data.Instance.InviteFBFriendList.RemoveAll(f => l_To.Contains(f));
				Answer(_result, _callback);
			});
		}

		private static List<object> ReadPage(IGraphResult _result, ref string _after, ref bool _end)
		{
			Dictionary<string, object> l_Paging = (Dictionary<string, object>)_result.ResultDictionary["paging"];
			_after = (string)((Dictionary<string, object>)l_Paging["cursors"])["after"];
			_end = !l_Paging.ContainsKey("next");
			return (List<object>)_result.ResultDictionary["data"];
		}

		private static void Answer(IResult _result, ResultCallback _callback)
		{
			if (_result.Error == null)
				_callback(NetworkManager.HttpResult.SUCCESS, string.Empty);
			else
				_callback(NetworkManager.HttpResult.FAIL, _result.Error);
		}
	}
}
