// Stand-in for the Sample Assets' DepthOfField image effect: only its focal length.
namespace UnitySampleAssets.ImageEffects
{
	public class DepthOfField : UnityEngine.MonoBehaviour
	{
		public float focalLength = 10f;
	}
}
