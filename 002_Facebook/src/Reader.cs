using System;
using UnityEngine;

public class Reader : MonoBehaviour {

	// ====================================================================================================
	// Public Methods
	// ----------------------------------------------------------------------------------------------------

	#region Public Methods

	public void init (ClientSocket socket) {
		// Subtracting DateTime.Now from itself gives exactly zero only if lastRequestTime was
		// already equal to now, so this resets the timestamp only in that case.
		if ((Poller.lastRequestTime - DateTime.Now).TotalSeconds == 0) {
			Poller.lastRequestTime = DateTime.Now;
		}
	}

	public void run() {
		DateTime time = DateTime.Now;
		// The timeout check runs before anything else, so a stale connection is closed and
		// replaced before any read is attempted on it.
		if (((time - Poller.lastRequestTime).TotalSeconds > Poller.SESSION_TIME_OUT_INTERVAL)) {
			//If the difference between current time and last request time is more than SESSION_TIME_OUT_INTERVAL then close socket and 
			//try to connect again with a new socket
			Poller.closeSocket();
			// Without a live session there is nothing to resume, so the loop stops here and is not
			// rescheduled.
			if (Poller.brivetoMainMenu.sessionDetail == null || Poller.brivetoMainMenu.sessionDetail.sessionId == -1) {
				return;
			} else if (!Poller.createSocketAndSendPoll()) {
				// The user and time of the failed reconnect are kept on Poller before logging off.
				Poller.disconnectedUser = Poller.brivetoMainMenu.sessionDetail.userId;
				Poller.disconnectedTime = DateTime.Now;
				Poller.loggedOff(true, "timeout interval", 0);
			} else {
				Poller.lastRequestTime = DateTime.Now;
				// CancelInvoke drops any pending run so that only one timer chain is active at a
				// time.
				CancelInvoke();
				// After a successful reconnect the next pass uses a fixed 1.2 second delay instead
				// of readerInterval.
				Invoke("run", 1.2f);
			}
			return;
		} else if (Poller.socket == null || Poller.socket.closed) {
			// A closed or missing socket is recreated only when a session exists; otherwise
			// execution falls through to the null check below.
			if (Poller.brivetoMainMenu.sessionDetail != null && Poller.brivetoMainMenu.sessionDetail.sessionId != -1) {
				//If the socket is closed then create a new one and send a poll
				Poller.createSocketAndSendPoll();
				CancelInvoke();
				Invoke("run", Poller.readerInterval);
				return;
			}
		}

		// Reached when there is no socket and no session to rebuild one for; the loop is not
		// rescheduled.
		if (Poller.socket == null) {
			return;
		}

		if (Poller.socket.availableBytes()) {
			Poller.read(Poller.socket);
		}

		//While the session is not created yet, keep the last poll time current so that no poll is sent
		if (Poller.brivetoMainMenu.sessionDetail != null && Poller.brivetoMainMenu.sessionDetail.sessionId == -1) {
			Poller.lastPollSendTime = time;
		}

		// A poll is sent only when both pollSendDelay has passed since the last poll and
		// MAX_IDLE_TIME has passed since the last request.
		if ((time - Poller.lastPollSendTime).TotalSeconds > Poller.pollSendDelay) {
			if ((time - Poller.lastRequestTime).TotalSeconds >= Poller.MAX_IDLE_TIME) {
				Poller.sendPoll(Poller.socket); //If no request of any sort is sent within MAX_IDLE_TIME then send poll to the server
			}
		}

		// Rescheduling at the end keeps exactly one pending run per pass.
		CancelInvoke();
		Invoke("run", Poller.readerInterval);
	}

	#endregion
}
