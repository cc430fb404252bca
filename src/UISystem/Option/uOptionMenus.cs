/*
 * Declares four option screen components, each with an empty Init method that does nothing when
 * called.
 */
using UnityEngine;

namespace UISystem.Option
{
	public class uOptionMenu : MonoBehaviour
	{
		public void Init()
		{
		}
	}

	public class uControlMenu : MonoBehaviour
	{
		public void Init()
		{
		}
	}

	public class uAboutMenu : MonoBehaviour
	{
		public void Init()
		{
		}
	}

	public class uHelpMenu : MonoBehaviour
	{
		public void Init()
		{
		}
	}
}
