/*
 * A process-wide singleton holds a callback that receives a transaction's paid result.
 */
using System;

public class AppEventHandler
{
	public static AppEventHandler Instance = new AppEventHandler();
	public Action<bool> OnTransactionFinished;
}
