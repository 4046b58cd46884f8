// A plain stand-in for the share plug-in's component on the scene's "Share" object: the device's
// share sheet is not rebuilt, so opening it prints one line.
using UnityEngine;

public class SharePlug : MonoBehaviour
{
	void CallSharePlug ()
	{
		System.Console.WriteLine ("CallSharePlug share sheet opened");
	}
}
