/*
 * Component with one flag, PlayerCanEnter, and no behaviour of its own.
 */
using UnityEngine;

public class ZySpawner : MonoBehaviour
{
	public bool PlayerCanEnter;
}
