/*
 * The offer expires once the current time reaches its start time plus offerLengthHours.
 */
using System;
using UnityEngine;

public class TimerOfferController : MonoBehaviour
{
	[SerializeField]
	private float offerLengthHours = 48;
	/// <summary>
	/// The start time is taken when the object is constructed, not when the offer is shown.
	/// </summary>
	private DateTime offerStart = DateTime.Now;

	public bool OfferHasExpired()
	{
		return DateTime.Now >= offerStart.AddHours(offerLengthHours);
	}
}
