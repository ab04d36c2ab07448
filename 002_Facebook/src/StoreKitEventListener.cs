/*
 * An empty MonoBehaviour: it declares only a parameterless constructor and has no behaviour.
 */
using UnityEngine;

public class StoreKitEventListener : MonoBehaviour
{

	public StoreKitEventListener ()
	{
	}
}
