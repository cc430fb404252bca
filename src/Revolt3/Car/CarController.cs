/*
 * Car behaviour component with no fields or methods.
 */
using UnityEngine;

namespace Revolt3.Car
{
	public class CarController : MonoBehaviour
	{
	}
}
