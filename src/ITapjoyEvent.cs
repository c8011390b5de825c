/// <summary>
/// Callbacks reporting whether sending a TapjoyEvent failed with an error or succeeded.
/// </summary>
public interface ITapjoyEvent
{
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);

	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
}
