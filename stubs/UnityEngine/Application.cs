// Stand-in for the Unity engine's Application, PlayerPrefs, Screen, SystemInfo and Android Java bridge: values the host can set, the rest answered from the machine's culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum GraphicsDeviceType
	{
		Direct3D11 = 2, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, Vulkan = 21
	}
}

namespace UnityEngine
{
	public enum NetworkReachability
	{
		NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static bool quitRequested { get; internal set; }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage { get; set; } = LanguageOf(CultureInfo.CurrentUICulture);

		/// <summary>
		/// Only records the request here, while Unity closes the running player.
		/// </summary>
		public static void Quit()
		{
			quitRequested = true;
		}

		private static SystemLanguage LanguageOf(CultureInfo culture)
		{
			if (culture.TwoLetterISOLanguageName == "zh")
			{
				return Regex.IsMatch(culture.Name, "Hant|TW|HK|MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
			}
			return Enum.TryParse(culture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory for this process, unlike Unity, which stores preferences
		/// persistently between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> s_ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return s_ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			s_ints[key] = value;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		public static GraphicsDeviceType graphicsDeviceType { get; set; } = GraphicsDeviceType.OpenGLES3;
	}

	public class AndroidJavaObject : IDisposable
	{
		private readonly string m_className;

		internal AndroidJavaObject(string className)
		{
			m_className = className;
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			RegionInfo region = m_className != "java.util.Locale" || culture.IsNeutralCulture || culture.Name == "" ? null : new RegionInfo(culture.Name);
			object result = methodName == "getISO3Country" ? region?.ThreeLetterISORegionName ?? ""
				: methodName == "getDisplayCountry" ? region?.DisplayName ?? "" : null;
			// Any method other than the two Locale getters gives the return type's default, while
			// Unity calls the named Java method through JNI.
			return result is ReturnType value ? value : default;
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			object result = m_className == "java.util.Locale" && methodName == "getDefault" ? new AndroidJavaObject(m_className) : null;
			return result is ReturnType value ? value : default;
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
