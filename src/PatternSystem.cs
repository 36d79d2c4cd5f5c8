/*
 * Publishes itself as the static instance on Awake, and reports loading complete only after Start.
 */
using UnityEngine;

public class PatternSystem : MonoBehaviour
{
	public static PatternSystem instance;
	private bool loadingComplete;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		loadingComplete = true;
	}

	public bool GetLoadingComplete()
	{
		return loadingComplete;
	}
}
